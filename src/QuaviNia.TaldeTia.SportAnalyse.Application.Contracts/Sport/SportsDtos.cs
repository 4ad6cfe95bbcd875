/*
 * Sport DTOs: a required Name, with Id added on reads. The update has its own response type,
 * unlike most other catalogue admins, and the page types sit in the Sport namespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    public class SportsCreateRequestDto
    {
        [Required]
        public string Name { get; set; }
    }

    public class SportsDto : SportsCreateRequestDto
    {
        public Guid Id { get; set; }
    }

    public class SportsUpdateRequestDto : SportsCreateRequestDto { }
    public class SportsCreateResponseDto : SportsDto { }
    public class SportsUpdateResponseDto : SportsDto { }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    public class SportsPageRequestDto : PagedResultRequestDto { }
    public class SportsPageResponseDto : SportsDto { }
}
