// Stand-in for the ABP framework's Razor Pages base class (Volo.Abp.AspNetCore.Mvc.UI.RazorPages),
// which no registry here serves: only the members that the SolsaVo page models call.
using System;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    protected Type LocalizationResourceType { get; set; }

    protected Type ObjectMapperContext { get; set; }

    /// <summary>
    /// AutoMapper's mapper from the request's services.
    /// </summary>
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();

    protected NoContentResult NoContent() => new();
}
