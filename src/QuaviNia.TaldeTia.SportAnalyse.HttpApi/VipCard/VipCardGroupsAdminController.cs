/*
 * Offers a read-only paged listing of VIP card groups to holders of the
 * SportAnalyse.Admin.VipCardGroups policy. The listing is delegated to the VIP card groups admin
 * service.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard;

/// <summary>
/// VipCardGroups
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize("SportAnalyse.Admin.VipCardGroups")]
[Route("api/sport-analyse/admin/vip-card-groups")]
public class VipCardGroupsAdminController : SportAnalyseController
{
    /// <summary>
    /// The only field, injected once, so no state is kept between requests.
    /// </summary>
    private readonly IVipCardGroupsAdminAppService _vipCardGroupsAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="vipCardGroupsAppService"></param>
    public VipCardGroupsAdminController(IVipCardGroupsAdminAppService vipCardGroupsAppService)
    {
        _vipCardGroupsAppService = vipCardGroupsAppService;
    }

    /// <summary>
    /// A GET on .../page. This single action needs only the class-level policy.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<VipCardGroupsPageResponseDto>> GetPageAsync(VipCardGroupsPageRequestDto input)
    {
        // ConfigureAwait(false) lets the rest of the method run without returning to the captured
        // context. Nothing after the await needs that context.
        return await _vipCardGroupsAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
