/*
 * Admin DTOs that link a source site to a company under a required Name. Id is added on reads, the
 * page request filters by a nullable SourceSiteId, and the update and response types reuse the
 * shapes unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class SourceSiteCompaniesCreateRequestDto
{
    public Guid SourceSiteId { get; set; }

    public Guid CompanyId { get; set; }

    [Required]
    public string Name { get; set; }
}

public class SourceSiteCompaniesDto : SourceSiteCompaniesCreateRequestDto
{
    public Guid Id { get; set; }
}

public class SourceSiteCompaniesPageRequestDto : PagedResultRequestDto
{
    public Guid? SourceSiteId { get; set; }
}

public class SourceSiteCompaniesUpdateRequestDto : SourceSiteCompaniesCreateRequestDto { }
public class SourceSiteCompaniesCreateResponseDto : SourceSiteCompaniesDto { }
public class SourceSiteCompaniesPageResponseDto : SourceSiteCompaniesDto { }
