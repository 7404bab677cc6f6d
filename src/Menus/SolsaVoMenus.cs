namespace Zalvotia.Ics.SolsaVo.Web.Menus;

/// <summary>
/// Menu item names built from Prefix, for example "SolsaVo.DgzOrderInfo". They are also checked as
/// permission names.
/// </summary>
public class SolsaVoMenus
{
    public const string Prefix = "SolsaVo";
        public const string DgzPilePipe = Prefix + ".DgzPilePipe";
        public const string DgzOrderInfo = Prefix + ".DgzOrderInfo";
        public const string DgzOrderDetail = Prefix + ".DgzOrderDetail";

}
