/*
 * Match DTOs. The page row extends the update request, so StartTime and the nullable scores sit
 * beside Id, SectionId and the team names, and the detail response adds summary and per-company
 * result lists.
 */
using System;
using System.Collections.Generic;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    public class MatchesPageRequestDto : PagedResultRequestDto
    {
        public Guid? SectionId { get; set; }
    }

    public class MatchesPageResponseDto : Admin.Dtos.MatchesUpdateRequestDto
    {
        public Guid Id { get; set; }

        public Guid SectionId { get; set; }

        public string HomeTeam { get; set; }

        public string AwayTeam { get; set; }
    }

    public class MatchesResponseDto : MatchesPageResponseDto
    {
        public List<MatchesResponseDtoSummaryData> SummaryDatas { get; set; }

        public List<MatchSummaryDataMultyPageResponseDto> MultyDatas { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    /// <summary>
    /// These are the only match fields an admin update can change; teams and section are not part
    /// of it.
    /// </summary>
    public class MatchesUpdateRequestDto
    {
        public DateTime StartTime { get; set; }

        public int? HomeScore { get; set; }

        public int? AwayScore { get; set; }
    }

    public class MatchesUpdateResponseDto : MatchesPageResponseDto { }
}
