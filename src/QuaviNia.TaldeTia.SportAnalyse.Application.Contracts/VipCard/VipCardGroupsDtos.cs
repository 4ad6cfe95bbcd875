/*
 * VIP card groups are only listed: a paged request and an id-and-name row.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos;

public class VipCardGroupsPageResponseDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}

public class VipCardGroupsPageRequestDto : PagedResultRequestDto { }
