/*
 * Registers the web layer's services and, at startup, creates the SQLite database schema.
 * ConfigureServices runs while services are added and OnApplicationInitialization once the host is
 * built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.SolsaVo.EntityFrameworkCore;
using Zalvotia.Ics.SolsaVo.Localization;
using Zalvotia.Ics.SolsaVo.Web.Menus;

namespace Zalvotia.Ics.SolsaVo.Web;

public class SolsaVoWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var services = context.Services;
        services.AddLocalization();
        // Validation and display messages on the Razor Pages are looked up through the
        // SolsaVoResource localizer.
        services.AddRazorPages().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(SolsaVoResource)));
        // Scans the assembly holding this module for AutoMapper profiles.
        services.AddAutoMapper(typeof(SolsaVoWebModule));
        services.AddDbContext<SolsaVoDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        services.AddTransient<IMenuContributor, SolsaVoMenuContributor>();
        services.AddTransient<MenuManager>();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // A scope is needed because the DbContext is scoped; EnsureCreated builds the tables only
        // when the database is absent and never alters an existing one.
        scope.ServiceProvider.GetRequiredService<SolsaVoDbContext>().Database.EnsureCreated();
    }
}
