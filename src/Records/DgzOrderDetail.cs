/*
 * Order line item row; DetailID and OrderID together form its key, and the update mapping never
 * changes either.
 */
using System;

namespace Zalvotia.Ics.SolsaVo.Records;

public class DgzOrderDetail
{
    public long DetailID { get; set; }

    public long OrderID { get; set; }

    public int PileType { get; set; }

    public string PileLength { get; set; }

    public DateTime OrderTime { get; set; }

    public int OrderCount { get; set; }

    public string Remark { get; set; }

    public DateTime LastUpdateTime { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
}
