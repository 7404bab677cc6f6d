/*
 * Backs a create dialog. The posted form binds into ViewModel, ObjectMapper turns it into a
 * creation DTO, and the injected order-info service stores it.
 */
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo;

public class CreateModalModel : SolsaVoPageModel
{
    [BindProperty]
    public CreateDgzOrderInfoViewModel ViewModel { get; set; }

    private readonly IDgzOrderInfoAppService _service;

    public CreateModalModel(IDgzOrderInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateDgzOrderInfoViewModel, CreateDgzOrderInfoDto>(ViewModel);
        await _service.CreateAsync(dto);
        // NoContent answers 204 with no body, so the dialog gets no rendered page back after a
        // successful save.
        return NoContent();
    }
}
