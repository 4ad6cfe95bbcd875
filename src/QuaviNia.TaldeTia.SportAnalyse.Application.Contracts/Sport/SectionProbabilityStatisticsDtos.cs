/*
 * Paged statistics request with nullable section and play type filters. Each row reports, for a
 * result of a section and play type, a Count, a Total and a Probability.
 */
using System;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;

public class SectionProbabilityStatisticsPageRequestDto : PagedResultRequestDto
{
    public Guid? SectionId { get; set; }

    public PlayType? PlayType { get; set; }
}

public class SectionProbabilityStatisticsPageResponseDto
{
    public Guid SectionId { get; set; }

    public PlayType PlayType { get; set; }

    public string Result { get; set; }

    public int Count { get; set; }

    public int Total { get; set; }

    public double Probability { get; set; }
}
