/*
 * Regions are only listed: a plain paged request and an id-and-name row.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

public class RegionsPageResponseDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}

public class RegionsPageRequestDto : PagedResultRequestDto { }
