/*
 * Form model for editing one pile-pipe record. The web profile maps a pile-pipe DTO into it for
 * display and maps the posted form back into an update DTO. It holds the record's keys, order,
 * project and sub-project details, timing fields and audit fields as plain settable properties.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe.ViewModels;

public class EditDgzPilePipeViewModel
{
    /// <summary>
    /// Each Display name is a localization key in the resource set by SolsaVoPageModel, not literal
    /// label text.
    /// </summary>
    [Display(Name = "DgzPilePipePilePipeID")]
    public long PilePipeID { get; set; }

    /// <summary>
    /// null! only silences the nullable warning. These non-nullable strings stay null until mapping
    /// or model binding sets them, so code that reads them earlier still gets null.
    /// </summary>
    [Display(Name = "DgzPilePipePipeNo")]
    public string PipeNo { get; set; } = null!;

    [Display(Name = "DgzPilePipeOrderID")]
    public long OrderID { get; set; }

    [Display(Name = "DgzPilePipeProjectName")]
    public string ProjectName { get; set; } = null!;

    [Display(Name = "DgzPilePipeSubProjectName")]
    public string SubProjectName { get; set; } = null!;

    [Display(Name = "DgzPilePipePileType")]
    public string PileType { get; set; } = null!;

    [Display(Name = "DgzPilePipePileLength")]
    public string PileLength { get; set; } = null!;

    /// <summary>
    /// DateTime values cannot be null, so a time missing from the posted form binds to its default,
    /// DateTime.MinValue, rather than staying unset.
    /// </summary>
    [Display(Name = "DgzPilePipeMergeTime")]
    public DateTime MergeTime { get; set; }

    [Display(Name = "DgzPilePipeFactoryTime")]
    public DateTime FactoryTime { get; set; }

    [Display(Name = "DgzPilePipeStatus")]
    public int Status { get; set; }

    [Display(Name = "DgzPilePipeCreateTime")]
    public DateTime CreateTime { get; set; }

    [Display(Name = "DgzPilePipeLastUpdateTime")]
    public DateTime LastUpdateTime { get; set; }

    /// <summary>
    /// Unlike the other text fields, these two user fields are declared nullable, so an absent
    /// value is allowed here.
    /// </summary>
    [Display(Name = "DgzPilePipeCreateUser")]
    public string? CreateUser { get; set; }

    [Display(Name = "DgzPilePipeUpdateUser")]
    public string? UpdateUser { get; set; }

    /// <summary>
    /// Guid fields missing from the form bind to Guid.Empty.
    /// </summary>
    [Display(Name = "DgzPilePipeProjectID")]
    public Guid ProjectID { get; set; }

    [Display(Name = "DgzPilePipeSubProjectID")]
    public Guid SubProjectID { get; set; }

    [Display(Name = "DgzPilePipeOrderNo")]
    public string OrderNo { get; set; } = null!;

    [Display(Name = "DgzPilePipeGroutingTime")]
    public DateTime GroutingTime { get; set; }

    [Display(Name = "DgzPilePipeProjectInfoID")]
    public Guid ProjectInfoID { get; set; }

    [Display(Name = "DgzPilePipeProjectInfoName")]
    public string ProjectInfoName { get; set; } = null!;

    [Display(Name = "DgzPilePipeGrouting3Day")]
    public string Grouting3Day { get; set; } = null!;

    [Display(Name = "DgzPilePipeGrouting7Day")]
    public string Grouting7Day { get; set; } = null!;

    [Display(Name = "DgzPilePipeOrderDetailID")]
    public long OrderDetailID { get; set; }
}
