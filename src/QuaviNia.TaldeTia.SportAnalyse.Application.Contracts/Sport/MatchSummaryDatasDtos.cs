/*
 * Summary results per play type for a match. The Dtos.Admin types carry a play type and a required
 * Result for the bulk update, with Source added on reads. The Admin.Dtos update request omits
 * PlayType because the single-entry UpdateAsync takes it as a separate argument.
 */
using System.ComponentModel.DataAnnotations;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin
{
    public class MatchSummaryDatasAllUpdateRequestDto
    {
        public PlayType PlayType { get; set; }

        [Required]
        public string Result { get; set; }
    }

    public class MatchesResponseDtoSummaryData : MatchSummaryDatasAllUpdateRequestDto
    {
        public SummarySource Source { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    public class MatchSummaryDatasUpdateRequestDto
    {
        [Required]
        public string Result { get; set; }

        public SummarySource Source { get; set; }
    }

    public class MatchSummaryDatasUpdateResponseDto : MatchesResponseDtoSummaryData { }
}
