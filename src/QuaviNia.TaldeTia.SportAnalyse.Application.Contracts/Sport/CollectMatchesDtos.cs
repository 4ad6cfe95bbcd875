/*
 * A collect request names one match; the response echoes it with the new record's Id and the
 * collecting user's Id.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;

public class CollectMatchesCreateRequestDto
{
    public Guid MatchId { get; set; }
}

public class CollectMatchesCreateResponseDto : CollectMatchesCreateRequestDto
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }
}

public class CollectMachesPageRequestDto : PagedResultRequestDto { }
