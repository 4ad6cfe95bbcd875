/*
 * Empty marker type that the contracts module registers as a localization resource.
 */
namespace QuaviNia.TaldeTia.SportAnalyse.Localization;

public class SportAnalyseResource;
