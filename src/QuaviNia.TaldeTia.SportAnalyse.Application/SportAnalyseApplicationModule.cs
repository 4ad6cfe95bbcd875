/*
 * Registers SportAnalyseDbContext on SQLite with the "Default" connection string taken from
 * configuration; the contracts module is a declared dependency.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.SportAnalyse;

[DependsOn(typeof(SportAnalyseApplicationContractsModule))]
public class SportAnalyseApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<SportAnalyseDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
    }
}
