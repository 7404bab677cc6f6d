/*
 * Backs an edit dialog for one order-info record. A GET loads the record by Id through the service
 * and maps it into ViewModel to fill the form. The POST maps the submitted ViewModel into an
 * update DTO, sends it with the same Id, and answers with an empty 204.
 */
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo;

public class EditModalModel : SolsaVoPageModel
{
    /// <summary>
    /// SupportsGet lets Id bind on the GET as well as the POST. HiddenInput writes it into the form
    /// as a hidden field so the post carries it back.
    /// </summary>
    [BindProperty(SupportsGet = true)]
    [HiddenInput]
    public DgzOrderInfoKey Id { get; set; }

    [BindProperty]
    public EditDgzOrderInfoViewModel ViewModel { get; set; }

    private readonly IDgzOrderInfoAppService _service;

    public EditModalModel(IDgzOrderInfoAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<DgzOrderInfoDto, EditDgzOrderInfoViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditDgzOrderInfoViewModel, UpdateDgzOrderInfoDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
