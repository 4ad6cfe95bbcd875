/*
 * Admin DTOs for companies: a required Name on create and update, plus the Id on reads and
 * responses; the page request adds nothing to ABP's paging fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class CompaniesCreateRequestDto
{
    [Required]
    public string Name { get; set; }
}

public class CompaniesDto : CompaniesCreateRequestDto
{
    public Guid Id { get; set; }
}

public class CompaniesUpdateRequestDto : CompaniesCreateRequestDto { }
public class CompaniesCreateResponseDto : CompaniesDto { }
public class CompaniesPageResponseDto : CompaniesDto { }
public class CompaniesPageRequestDto : PagedResultRequestDto { }
