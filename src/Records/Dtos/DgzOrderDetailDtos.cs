/*
 * Line item DTOs: the create shape carries every entity field, the read and update shapes inherit
 * it unchanged, and the key class carries the two-part key that get and update take.
 */
using System;

namespace Zalvotia.Ics.SolsaVo.Records.Dtos;

public class CreateDgzOrderDetailDto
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

public class DgzOrderDetailDto : CreateDgzOrderDetailDto
{
}

public class UpdateDgzOrderDetailDto : CreateDgzOrderDetailDto
{
}

public class DgzOrderDetailKey
{
    public long DetailID { get; set; }

    public long OrderID { get; set; }
}
