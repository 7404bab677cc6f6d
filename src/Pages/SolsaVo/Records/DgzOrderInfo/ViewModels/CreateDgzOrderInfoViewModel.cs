/*
 * Holds a new order header as posted by a create form. Beside the pile type, length, count, times,
 * remark and user fields that the detail view models also carry, it has an order number, a status,
 * start and end times, an ordering company and three project levels. Each project level appears as
 * both an id and a name, and each Display name is a lookup key rather than label text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SolsaVo.Records.Dtos;


namespace Zalvotia.Ics.SolsaVo.Web.Pages.SolsaVo.Records.DgzOrderInfo.ViewModels
{
    public class CreateDgzOrderInfoViewModel
    {
        [Display(Name = "DgzOrderInfoOrderID")]
        public long OrderID { get; set; }

        /// <summary>
        /// A string, unlike the numeric OrderID, so it can hold any text the form submits.
        /// </summary>
        [Display(Name = "DgzOrderInfoOrderNo")]
        public string OrderNo { get; set; }

        [Display(Name = "DgzOrderInfoPileType")]
        public int PileType { get; set; }

        [Display(Name = "DgzOrderInfoPileLength")]
        public string PileLength { get; set; }

        [Display(Name = "DgzOrderInfoOrderTime")]
        public DateTime OrderTime { get; set; }

        [Display(Name = "DgzOrderInfoOrderCount")]
        public int OrderCount { get; set; }

        [Display(Name = "DgzOrderInfoRemark")]
        public string Remark { get; set; }

        [Display(Name = "DgzOrderInfoLastUpdateTime")]
        public DateTime LastUpdateTime { get; set; }

        [Display(Name = "DgzOrderInfoCreateUser")]
        public string CreateUser { get; set; }

        [Display(Name = "DgzOrderInfoUpdateUser")]
        public string UpdateUser { get; set; }

        /// <summary>
        /// A plain int, so any integer binds. If the form sends no value, this stays 0.
        /// </summary>
        [Display(Name = "DgzOrderInfoStatus")]
        public int Status { get; set; }

        [Display(Name = "DgzOrderInfoStartTIme")]
        public DateTime StartTIme { get; set; }

        [Display(Name = "DgzOrderInfoEndTIme")]
        public DateTime EndTIme { get; set; }

        [Display(Name = "DgzOrderInfoOrderCompany")]
        public string OrderCompany { get; set; }

        /// <summary>
        /// Guid is not nullable, so a missing project cannot be stored as null here.
        /// </summary>
        [Display(Name = "DgzOrderInfoProjectId")]
        public Guid ProjectId { get; set; }

        [Display(Name = "DgzOrderInfoUnitProjectId")]
        public Guid UnitProjectId { get; set; }

        [Display(Name = "DgzOrderInfoPartProjectId")]
        public Guid PartProjectId { get; set; }

        /// <summary>
        /// The id and name of each project level are independent properties, and nothing in this
        /// class keeps a name in step with its id.
        /// </summary>
        [Display(Name = "DgzOrderInfoProjectName")]
        public string ProjectName { get; set; }

        [Display(Name = "DgzOrderInfoUnitProjectName")]
        public string UnitProjectName { get; set; }

        [Display(Name = "DgzOrderInfoPartProjectName")]
        public string PartProjectName { get; set; }


    }
}
