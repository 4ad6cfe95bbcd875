/*
 * Admin DTOs for per-section result configs of a play type, with Result required. The
 * section-based request serves both the by-section select and the test call, whose rows pair a
 * config's Id, play type and Result with Total and Hits counts. The page types sit in the Sport
 * namespace and filter by a nullable SectionId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    public class SectionConfigsCreateDto
    {
        public Guid SectionId { get; set; }

        public PlayType PlayType { get; set; }

        [Required]
        public string Result { get; set; }
    }

    public class SectionConfigsDto : SectionConfigsCreateDto
    {
        public Guid Id { get; set; }
    }

    /// <summary>
    /// Carries only a section id; the test request extends it without adding fields.
    /// </summary>
    public class SectionConfigBySectionRequestDto
    {
        public Guid SectionId { get; set; }
    }

    public class SectionConfigsTestResponseDto
    {
        public Guid Id { get; set; }

        public PlayType PlayType { get; set; }

        public string Result { get; set; }

        public int Total { get; set; }

        public int Hits { get; set; }
    }

    public class SectionConfigsUpdateDto : SectionConfigsCreateDto { }
    public class SectionConfigsCreateResponseDto : SectionConfigsDto { }
    public class SectionConfigsTestRequestDto : SectionConfigBySectionRequestDto { }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    public class SectionConfigsPageRequestDto : PagedResultRequestDto
    {
        public Guid? SectionId { get; set; }
    }

    public class SectionConfigsPageDto : SectionConfigsDto { }
}
