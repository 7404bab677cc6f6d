/*
 * Handles the create form's post for an order detail. The bound view model is mapped to a create
 * DTO and passed to the detail service, and the handler then returns an empty 204 response instead
 * of rendering a page.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Localization;
using Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderDetail.ViewModels;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderDetail
{
	public class CreateModalModel : SolsaVoPageModel
	{
		/// <summary>
		/// Without SupportsGet, this binds only on POST, so a GET leaves it null.
		/// </summary>
		[BindProperty]
		public CreateDgzOrderDetailViewModel ViewModel { get; set; }

        private readonly IDgzOrderDetailAppService _service;

		public CreateModalModel(IDgzOrderDetailAppService service)
        {
			_service = service;
		}

		public virtual async Task<IActionResult> OnPostAsync()
		{
            var createDto = ObjectMapper.Map<CreateDgzOrderDetailViewModel, CreateDgzOrderDetailDto>(ViewModel);
            // Any exception from the service propagates out of the handler, so the 204 is returned
            // only after a successful create.
            await _service.CreateAsync(createDto);
            return NoContent();
        }

    }
}
