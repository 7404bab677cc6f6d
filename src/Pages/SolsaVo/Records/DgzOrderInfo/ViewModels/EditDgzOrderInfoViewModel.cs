/*
 * Carries an existing order header to and from an edit form, with the same fields and Display keys
 * as CreateDgzOrderInfoViewModel. Every value on POST comes from the form, so fields the form
 * leaves out return as their type defaults instead of the stored values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SolsaVo.Records.Dtos;


namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo.ViewModels
{
    public class EditDgzOrderInfoViewModel
    {
        [Display(Name = "DgzOrderInfoOrderID")]
        public long OrderID { get; set; }

        [Display(Name = "DgzOrderInfoOrderNo")]
        public string OrderNo { get; set; }

        [Display(Name = "DgzOrderInfoPileType")]
        public int PileType { get; set; }

        [Display(Name = "DgzOrderInfoPileLength")]
        public string PileLength { get; set; }

        [Display(Name = "DgzOrderInfoOrderTime")]
        public DateTime OrderTime { get; set; }

        [Display(Name = "DgzOrderInfoOrderCount")]
        public int OrderCount { get; set; }

        [Display(Name = "DgzOrderInfoRemark")]
        public string Remark { get; set; }

        [Display(Name = "DgzOrderInfoLastUpdateTime")]
        public DateTime LastUpdateTime { get; set; }

        [Display(Name = "DgzOrderInfoCreateUser")]
        public string CreateUser { get; set; }

        [Display(Name = "DgzOrderInfoUpdateUser")]
        public string UpdateUser { get; set; }

        /// <summary>
        /// An int with no range limit here, so any integer the form sends binds.
        /// </summary>
        [Display(Name = "DgzOrderInfoStatus")]
        public int Status { get; set; }

        /// <summary>
        /// DateTime is a value type, so a blank form value leaves DateTime.MinValue.
        /// </summary>
        [Display(Name = "DgzOrderInfoStartTIme")]
        public DateTime StartTIme { get; set; }

        [Display(Name = "DgzOrderInfoEndTIme")]
        public DateTime EndTIme { get; set; }

        [Display(Name = "DgzOrderInfoOrderCompany")]
        public string OrderCompany { get; set; }

        /// <summary>
        /// The three Guid ids are non-nullable, so an edit cannot clear a project level to null
        /// through this class.
        /// </summary>
        [Display(Name = "DgzOrderInfoProjectId")]
        public Guid ProjectId { get; set; }

        [Display(Name = "DgzOrderInfoUnitProjectId")]
        public Guid UnitProjectId { get; set; }

        [Display(Name = "DgzOrderInfoPartProjectId")]
        public Guid PartProjectId { get; set; }

        /// <summary>
        /// Set independently of ProjectId, so changing one in the form does not update the other.
        /// </summary>
        [Display(Name = "DgzOrderInfoProjectName")]
        public string ProjectName { get; set; }

        [Display(Name = "DgzOrderInfoUnitProjectName")]
        public string UnitProjectName { get; set; }

        [Display(Name = "DgzOrderInfoPartProjectName")]
        public string PartProjectName { get; set; }


    }
}
