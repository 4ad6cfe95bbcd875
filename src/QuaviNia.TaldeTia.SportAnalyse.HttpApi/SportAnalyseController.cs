/*
 * Base class for this module's controllers that makes SportAnalyseResource their localization
 * resource.
 */
using QuaviNia.TaldeTia.SportAnalyse.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.TaldeTia.SportAnalyse;

public abstract class SportAnalyseController : AbpControllerBase
{
    protected SportAnalyseController()
    {
        LocalizationResource = typeof(SportAnalyseResource);
    }
}
