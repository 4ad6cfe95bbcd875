/*
 * ABP module that lets MVC discover this assembly's controllers and lets SportAnalyseResource fall
 * back to AbpUiResource texts. DependsOn makes the contracts and MVC modules load before this one.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.SportAnalyse.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.SportAnalyse;

[DependsOn(
    typeof(SportAnalyseApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class SportAnalyseHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // add application part so the controllers in this assembly are recognized
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The IfNotExists form keeps the assembly from being added twice when another module
            // has already registered it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(SportAnalyseHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // With AbpUiResource as a base type, keys missing from SportAnalyseResource are looked
            // up in the shared UI texts.
            options.Resources
                .Get<SportAnalyseResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
