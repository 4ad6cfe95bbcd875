/*
 * Admin DTOs for a section's season and round. Season is a required string and Round an integer;
 * Id is added on reads, the page request filters by a nullable SectionId, and the update,
 * create-response and page types reuse these shapes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class SectionSeasonRoundsCreateRequestDto
{
    public Guid SectionId { get; set; }

    [Required]
    public string Season { get; set; }

    public int Round { get; set; }
}

public class SectionSeasonRoundsDto : SectionSeasonRoundsCreateRequestDto
{
    public Guid Id { get; set; }
}

public class SectionSeasonRoundsPageRequestDto : PagedResultRequestDto
{
    public Guid? SectionId { get; set; }
}

public class SectionSeasonRoundsUpdateRequestDto : SectionSeasonRoundsCreateRequestDto { }
public class SectionSeasonRoundsCreateResponseDto : SectionSeasonRoundsDto { }
public class SectionSeasonRoundsPageResponseDto : SectionSeasonRoundsDto { }
