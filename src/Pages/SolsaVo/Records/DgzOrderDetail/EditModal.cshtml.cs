/*
 * Edits one order detail across two requests. On GET it loads the record by its composite key and
 * maps it into the form's view model. On POST it maps the posted view model to an update DTO and
 * saves it under the same key. Id binds on both verbs and is rendered as a hidden input, which
 * carries the key from the GET to the POST.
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
    public class EditModalModel : SolsaVoPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public DgzOrderDetailKey Id { get; set; }

        [BindProperty]
        public EditDgzOrderDetailViewModel ViewModel { get; set; }

        private readonly IDgzOrderDetailAppService _service;

        public EditModalModel(IDgzOrderDetailAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            // Id must already be bound from the request here, because it is the only input to the
            // lookup.
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<DgzOrderDetailDto, EditDgzOrderDetailViewModel>(dto);

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var updateDto = ObjectMapper.Map<EditDgzOrderDetailViewModel, UpdateDgzOrderDetailDto>(ViewModel);
            // The update is addressed by Id, not by any key field inside the view model, so
            // editing DetailID or OrderID in the form does not choose a different record.
            await _service.UpdateAsync(Id, updateDto);
            return NoContent();
        }
    }
}
