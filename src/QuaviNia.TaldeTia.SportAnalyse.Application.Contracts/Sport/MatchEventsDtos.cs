/*
 * One match event made of a minute, a type and content text, read by public callers; the admin
 * update carries a list of these for one match.
 */
using System.Collections.Generic;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos
{
    public class MatchEventsDto
    {
        public int Minute { get; set; }

        public string Type { get; set; }

        public string Content { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    public class MatchEventsUpdateDto
    {
        public List<MatchEventsDto> Events { get; set; }
    }
}
