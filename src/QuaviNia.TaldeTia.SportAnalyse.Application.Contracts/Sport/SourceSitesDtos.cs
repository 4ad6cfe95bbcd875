/*
 * Admin DTOs for source sites, each with a required Name and Url. Id is added on reads, and the
 * update, response and page types reuse the shapes with no extra filters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class SourceSitesCreateRequestDto
{
    [Required]
    public string Name { get; set; }

    [Required]
    public string Url { get; set; }
}

public class SourceSitesDto : SourceSitesCreateRequestDto
{
    public Guid Id { get; set; }
}

public class SourceSitesUpdateRequestDto : SourceSitesCreateRequestDto { }
public class SourceSitesCreateResponseDto : SourceSitesDto { }
public class SourceSitesPageResponseDto : SourceSitesDto { }
public class SourceSitesPageRequestDto : PagedResultRequestDto { }
