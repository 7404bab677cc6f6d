/*
 * Page model for the order-info index page. Its GET does no work, and OrderNo is a nullable
 * property with a localized label.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo;

public class IndexModel : SolsaVoPageModel
{
    [Display(Name = "DgzOrderInfoOrderNo")]
    public string? OrderNo { get; set; }

    public virtual async Task OnGetAsync()
    {  
        await Task.CompletedTask;
    }
}
