/*
 * Pairs each record with its DTOs: entity to read DTO for results, create DTO to a new entity for
 * inserts, and update DTO onto an existing entity with key members skipped.
 */
using AutoMapper;
using Zalvotia.Ics.SolsaVo.Records.Dtos;

namespace Zalvotia.Ics.SolsaVo.Records;

/// <summary>
/// Entity to DTO and back. An update never changes a record's key.
/// </summary>
public class SolsaVoRecordsAutoMapperProfile : Profile
{
    public SolsaVoRecordsAutoMapperProfile()
    {
        CreateMap<DgzPilePipe, DgzPilePipeDto>();
        CreateMap<CreateDgzPilePipeDto, DgzPilePipe>();
        CreateMap<UpdateDgzPilePipeDto, DgzPilePipe>()
            .ForMember(e => e.PilePipeID, o => o.Ignore());
        CreateMap<DgzOrderInfo, DgzOrderInfoDto>();
        CreateMap<CreateDgzOrderInfoDto, DgzOrderInfo>();
        CreateMap<UpdateDgzOrderInfoDto, DgzOrderInfo>()
            .ForMember(e => e.OrderID, o => o.Ignore());
        CreateMap<DgzOrderDetail, DgzOrderDetailDto>();
        CreateMap<CreateDgzOrderDetailDto, DgzOrderDetail>();
        // Both key parts are skipped, so a line item stays under its order and DetailID.
        CreateMap<UpdateDgzOrderDetailDto, DgzOrderDetail>()
            .ForMember(e => e.DetailID, o => o.Ignore())
            .ForMember(e => e.OrderID, o => o.Ignore());
    }
}
