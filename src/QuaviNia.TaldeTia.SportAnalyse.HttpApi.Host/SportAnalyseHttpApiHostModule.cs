/*
 * Configures the web host with header-based authentication as the default scheme, authorization,
 * and singleton payment clients. At startup it creates the database schema if it is missing, then
 * builds the request pipeline.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Stubs;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.SportAnalyse;

[DependsOn(
    typeof(SportAnalyseHttpApiModule),
    typeof(SportAnalyseApplicationModule))]
public class SportAnalyseHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAuthentication(HeaderAuthenticationHandler.SchemeName)
            .AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(HeaderAuthenticationHandler.SchemeName, null);
        context.Services.AddAuthorization();
        context.Services.AddSingleton<IAuthorizationPolicyProvider, AbpAuthorizationPolicyProvider>();
        context.Services.AddSingleton<TenPayClient>();
        context.Services.AddSingleton<DouYinPayClient>();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        var app = context.GetApplicationBuilder();
        // The DbContext is registered as scoped, so a temporary scope resolves it and disposes of
        // it after schema creation.
        using (var scope = app.ApplicationServices.CreateScope())
        {
            scope.ServiceProvider.GetRequiredService<SportAnalyseDbContext>().Database.EnsureCreated();
        }

        // Routing comes before authentication and authorization so the selected endpoint's
        // metadata is available to them, and endpoints are mapped last.
        app.UseRouting();
        app.UseAuthentication();
        app.UseAuthorization();
        app.UseEndpoints(endpoints => endpoints.MapControllers());
    }
}
