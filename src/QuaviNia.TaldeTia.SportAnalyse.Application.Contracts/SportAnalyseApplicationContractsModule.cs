/*
 * ABP module for the contracts layer. During service configuration it registers
 * SportAnalyseResource as a localization resource with "en" as its default culture.
 */
using QuaviNia.TaldeTia.SportAnalyse.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class SportAnalyseApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<SportAnalyseResource>("en");
        });
    }
}
