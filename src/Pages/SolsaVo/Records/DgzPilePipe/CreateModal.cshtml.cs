/*
 * Binds the posted create form, maps it to a create DTO and saves a new pile pipe through the
 * service, answering 204 No Content on success.
 */
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe;

/// <summary>
/// Modal that creates a pile pipe record from the posted form.
/// </summary>
public class CreateModalModel : SolsaVoPageModel
{
    [BindProperty]
    public CreateDgzPilePipeViewModel ViewModel { get; set; }

    private readonly IDgzPilePipeAppService _service;

    public CreateModalModel(IDgzPilePipeAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateDgzPilePipeViewModel, CreateDgzPilePipeDto>(ViewModel);
        // PilePipeID comes from the form; an ID that already exists makes the save throw, so no
        // 204 is sent.
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
