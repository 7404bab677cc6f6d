/*
 * ConfigureMenuAsync acts only on the main menu and hands it to ConfigureMainMenuAsync. That
 * method builds one localized group, checks each entry's menu name as a permission before adding
 * it, and attaches the group only at the end. A user with none of the permissions therefore sees
 * no SolsaVo heading at all.
 */
using Zalvotia.Ics.SolsaVo.Localization;
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.SolsaVo.Web.Menus;

/// <summary>
/// Adds the SolsaVo group to the main menu, holding only the entries the current user is permitted
/// to see.
/// </summary>
public class SolsaVoMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<SolsaVoResource>();

        var group = new ApplicationMenuItem(SolsaVoMenus.Prefix, l["Menu:SolsaVo"]);

        // The menu item name is the permission name checked here, so renaming a constant in
        // SolsaVoMenus changes which permission hides or shows the entry.
        if (await context.IsGrantedAsync(SolsaVoMenus.DgzPilePipe))
        {
            group.AddItem(new ApplicationMenuItem(SolsaVoMenus.DgzPilePipe, l["Menu:DgzPilePipe"], url: "/SolsaVo/Records/DgzPilePipe"));
        }

        if (await context.IsGrantedAsync(SolsaVoMenus.DgzOrderInfo))
        {
            group.AddItem(new ApplicationMenuItem(SolsaVoMenus.DgzOrderInfo, l["Menu:DgzOrderInfo"], url: "/SolsaVo/Records/DgzOrderInfo"));
        }


        // Without this count check, a user granted neither permission would get a group heading
        // with nothing under it.
        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
