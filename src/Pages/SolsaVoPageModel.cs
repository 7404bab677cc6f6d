using Zalvotia.Ics.SolsaVo.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SolsaVo.Web.Pages;
/* Inherit your PageModel classes from this class. */
public abstract class SolsaVoPageModel : AbpPageModel
{
    protected SolsaVoPageModel()
    {
        // Display names on view models are looked up in this resource, so field labels come from
        // its localization keys.
        LocalizationResourceType = typeof(SolsaVoResource);
        // Ties ObjectMapper to this web module so its AutoMapper profiles are the ones applied.
        ObjectMapperContext = typeof(SolsaVoWebModule);
    }
}
