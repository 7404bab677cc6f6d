namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe.ViewModels;

/// <summary>
/// Create form for a pile pipe, with the same fields as the edit form.
/// </summary>
public class CreateDgzPilePipeViewModel : EditDgzPilePipeViewModel
{
}
