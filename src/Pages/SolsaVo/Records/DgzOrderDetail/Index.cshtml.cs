/*
 * Backs the order detail list page. OrderId binds from the request on GET and is rendered as a
 * hidden input, while OnGetAsync itself fetches no data.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SolsaVo.Localization;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderDetail
{
    public class IndexModel : SolsaVoPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public long OrderId { get; set; }

        /// <summary>
        /// This has no BindProperty, so model binding never fills it and it stays null unless set
        /// in code.
        /// </summary>
        [Display(Name = "DgzOrderDetailPileLength")]
        public string PileLength { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }

    }
}
