/*
 * Loads a pile pipe by Id into the edit form on GET and writes the posted form back to it on POST,
 * both through the pile pipe service.
 */
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe;

public class EditModalModel : SolsaVoPageModel
{
    /// <summary>
    /// The PilePipeID, from the query on open and from the hidden field on save.
    /// </summary>
    [BindProperty(SupportsGet = true)]
    [HiddenInput]
    public long Id { get; set; }

    [BindProperty]
    public EditDgzPilePipeViewModel ViewModel { get; set; }

    private readonly IDgzPilePipeAppService _service;

    public EditModalModel(IDgzPilePipeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // An unknown Id throws KeyNotFoundException in the service, so the modal is not rendered.
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<DgzPilePipeDto, EditDgzPilePipeViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditDgzPilePipeViewModel, UpdateDgzPilePipeDto>(ViewModel);
        // Id from the hidden field selects the record; the update mapping ignores PilePipeID, so a
        // changed key in the form does not move the record.
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
