// Stand-in for the ABP framework's UI navigation (Volo.Abp.UI.Navigation), which no registry here
// serves: only the menu members that the SolsaVo web layer calls. IsGrantedAsync stands in for
// sign-in and the permission store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class ApplicationMenuItem
{
    public string Name { get; }

    public string DisplayName { get; }

    public string Url { get; }

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem(string name, string displayName, string url = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class MenuConfigurationContext
{
    private readonly IStringLocalizerFactory _localizerFactory;
    private readonly IConfiguration _configuration;

    public ApplicationMenuItem Menu { get; }

    public MenuConfigurationContext(ApplicationMenuItem menu, IStringLocalizerFactory localizerFactory, IConfiguration configuration)
    {
        Menu = menu;
        _localizerFactory = localizerFactory;
        _configuration = configuration;
    }

    public IStringLocalizer GetLocalizer<T>() => _localizerFactory.Create(typeof(T));

    /// <summary>
    /// A permission name is granted when it is listed under Permissions:Granted in configuration.
    /// </summary>
    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult(_configuration.GetSection("Permissions:Granted").GetChildren().Any(c => c.Value == name));
}

/// <summary>
/// Builds a menu by running every registered contributor on a new menu of the given name.
/// </summary>
public class MenuManager
{
    private readonly IEnumerable<IMenuContributor> _contributors;
    private readonly IStringLocalizerFactory _localizerFactory;
    private readonly IConfiguration _configuration;

    public MenuManager(IEnumerable<IMenuContributor> contributors, IStringLocalizerFactory localizerFactory, IConfiguration configuration)
    {
        _contributors = contributors;
        _localizerFactory = localizerFactory;
        _configuration = configuration;
    }

    public async Task<ApplicationMenuItem> GetAsync(string name)
    {
        var menu = new ApplicationMenuItem(name, name);
        var context = new MenuConfigurationContext(menu, _localizerFactory, _configuration);
        foreach (var contributor in _contributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return menu;
    }
}
