/*
 * Paged query, with a nullable MatchId filter, over match results that are kept per company and
 * play type.
 */
using System;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;

public class MatchSummaryDataMultyPageRequestDto : PagedResultRequestDto
{
    public Guid? MatchId { get; set; }
}

public class MatchSummaryDataMultyPageResponseDto
{
    public Guid Id { get; set; }

    public Guid MatchId { get; set; }

    public Guid CompanyId { get; set; }

    public PlayType PlayType { get; set; }

    public string Result { get; set; }
}
