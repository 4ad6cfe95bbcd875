/*
 * Admin DTOs that tie a section to a company and a play type. Id is added for reads, the page
 * request filters by a nullable SectionId, and the update and page types reuse the shapes
 * unchanged.
 */
using System;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class SectionConfigMultyCreateDto
{
    public Guid SectionId { get; set; }

    public Guid CompanyId { get; set; }

    public PlayType PlayType { get; set; }
}

public class SectionConfigMultyDto : SectionConfigMultyCreateDto
{
    public Guid Id { get; set; }
}

public class SectionConfigMultyPageRequestDto : PagedResultRequestDto
{
    public Guid? SectionId { get; set; }
}

public class SectionConfigMultyUpdateDto : SectionConfigMultyCreateDto { }
public class SectionConfigMultyPageDto : SectionConfigMultyDto { }
