/*
 * Registers the AutoMapper maps that page models use to move data between service DTOs and form
 * view models for three record kinds. Each kind gets three maps: DTO to edit view model, create
 * view model to create DTO, and edit view model to update DTO.
 */
using AutoMapper;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe.ViewModels;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo.ViewModels;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderDetail.ViewModels;

namespace Zalvotia.Ics.SolsaVo.Web;

public class SolsaVoWebAutoMapperProfile : Profile
{
    public SolsaVoWebAutoMapperProfile()
    {
        // Each map works in one direction only; an ObjectMapper call for a pair not registered
        // here throws at runtime.
        CreateMap<DgzPilePipeDto, EditDgzPilePipeViewModel>();
        CreateMap<CreateDgzPilePipeViewModel, CreateDgzPilePipeDto>();
        CreateMap<EditDgzPilePipeViewModel, UpdateDgzPilePipeDto>();
        CreateMap<DgzOrderInfoDto, EditDgzOrderInfoViewModel>();
        CreateMap<CreateDgzOrderInfoViewModel, CreateDgzOrderInfoDto>();
        CreateMap<EditDgzOrderInfoViewModel, UpdateDgzOrderInfoDto>();
        CreateMap<DgzOrderDetailDto, EditDgzOrderDetailViewModel>();
        CreateMap<CreateDgzOrderDetailViewModel, CreateDgzOrderDetailDto>();
        CreateMap<EditDgzOrderDetailViewModel, UpdateDgzOrderDetailDto>();
    }
}
