/*
 * Pile pipe DTOs: the create shape copies every entity field, and the read and update shapes add
 * nothing, so AutoMapper maps them member by member by name. Pile pipes are looked up by a plain
 * long id rather than a key object.
 */
using System;

namespace Zalvotia.Ics.SolsaVo.Records.Dtos;

public class CreateDgzPilePipeDto
{
    /// <summary>
    /// Sent on create as the new record's key; on update it is carried but ignored.
    /// </summary>
    public long PilePipeID { get; set; }

    public string PipeNo { get; set; }

    public long OrderID { get; set; }

    public string ProjectName { get; set; }

    public string SubProjectName { get; set; }

    public string PileType { get; set; }

    public string PileLength { get; set; }

    public DateTime MergeTime { get; set; }

    public DateTime FactoryTime { get; set; }

    public int Status { get; set; }

    public DateTime CreateTime { get; set; }

    public DateTime LastUpdateTime { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public Guid ProjectID { get; set; }

    public Guid SubProjectID { get; set; }

    public string OrderNo { get; set; }

    public DateTime GroutingTime { get; set; }

    public Guid ProjectInfoID { get; set; }

    public string ProjectInfoName { get; set; }

    public string Grouting3Day { get; set; }

    public string Grouting7Day { get; set; }

    public long OrderDetailID { get; set; }
}

public class DgzPilePipeDto : CreateDgzPilePipeDto
{
}

public class UpdateDgzPilePipeDto : CreateDgzPilePipeDto
{
}
