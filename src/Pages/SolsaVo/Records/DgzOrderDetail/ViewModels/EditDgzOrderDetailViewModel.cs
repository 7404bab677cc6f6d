/*
 * Carries an existing order detail between the edit form and the service. EditModalModel fills it
 * from a DgzOrderDetailDto on GET and maps it to an update DTO on POST. Its fields and Display
 * keys match CreateDgzOrderDetailViewModel one for one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SolsaVo.Records.Dtos;
using Zalvotia.Ics.SolsaVo.Localization;

namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderDetail.ViewModels
{
    public class EditDgzOrderDetailViewModel
    {
        [Display(Name = "DgzOrderDetailDetailID")]
        public long DetailID { get; set; }

        [Display(Name = "DgzOrderDetailOrderID")]
        public long OrderID { get; set; }

        [Display(Name = "DgzOrderDetailPileType")]
        public int PileType { get; set; }

        [Display(Name = "DgzOrderDetailPileLength")]
        public string PileLength { get; set; }

        [Display(Name = "DgzOrderDetailOrderTime")]
        public DateTime OrderTime { get; set; }

        [Display(Name = "DgzOrderDetailOrderCount")]
        public int OrderCount { get; set; }

        [Display(Name = "DgzOrderDetailRemark")]
        public string Remark { get; set; }

        /// <summary>
        /// On POST this holds only what the form sent, so a field the form does not render comes
        /// back as DateTime.MinValue rather than the stored value.
        /// </summary>
        [Display(Name = "DgzOrderDetailLastUpdateTime")]
        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// Like every field here, this is posted back from the client, so its value is whatever the
        /// form submits.
        /// </summary>
        [Display(Name = "DgzOrderDetailCreateUser")]
        public string CreateUser { get; set; }

        [Display(Name = "DgzOrderDetailUpdateUser")]
        public string UpdateUser { get; set; }


    }
}
