namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzPilePipe;

/// <summary>
/// List page of pile pipes; the list is loaded from the pile pipe endpoint by the page script.
/// </summary>
public class IndexModel : SolsaVoPageModel
{
}
