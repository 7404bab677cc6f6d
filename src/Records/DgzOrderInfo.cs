/*
 * Order row keyed by OrderID, a value given on create rather than generated; an update keeps the
 * key and overwrites every other field, and the list call filters on OrderNo by substring.
 */
using System;

namespace Zalvotia.Ics.SolsaVo.Records;

public class DgzOrderInfo
{
    public long OrderID { get; set; }

    public string OrderNo { get; set; }

    public int PileType { get; set; }

    public string PileLength { get; set; }

    public DateTime OrderTime { get; set; }

    public int OrderCount { get; set; }

    public string Remark { get; set; }

    public DateTime LastUpdateTime { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int Status { get; set; }

    public DateTime StartTIme { get; set; }

    public DateTime EndTIme { get; set; }

    public string OrderCompany { get; set; }

    public Guid ProjectId { get; set; }

    public Guid UnitProjectId { get; set; }

    public Guid PartProjectId { get; set; }

    public string ProjectName { get; set; }

    public string UnitProjectName { get; set; }

    public string PartProjectName { get; set; }
}
