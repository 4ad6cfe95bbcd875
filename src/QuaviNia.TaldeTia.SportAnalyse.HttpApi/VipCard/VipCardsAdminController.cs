/*
 * Lets holders of the SportAnalyse.Admin.VipCards policy page through VIP cards and create new
 * ones, using the VIP cards admin service.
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
/// VipCards
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize("SportAnalyse.Admin.VipCards")]
[Route("api/sport-analyse/admin/vip-cards")]
public class VipCardsAdminController : SportAnalyseController
{
    /// <summary>
    /// Injected once and shared by both actions.
    /// </summary>
    private readonly IVipCardsAdminAppService _vipCardsAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="vipCardsAppService"></param>
    public VipCardsAdminController(IVipCardsAdminAppService vipCardsAppService)
    {
        _vipCardsAppService = vipCardsAppService;
    }

    /// <summary>
    /// A GET on .../page that passes the service's paged DTO straight through.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<VipCardsPageResponseDto>> GetPageAsync(VipCardsPageRequestDto input)
    {
        return await _vipCardsAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// Unlike the companies admin controller, creating here needs no policy beyond the class-level
    /// one.
    /// </summary>
    [HttpPost]
    public virtual async Task<VipCardsCreateResponseDto> InsertAsync(VipCardsCreateDto input)
    {
        return await _vipCardsAppService.InsertAsync(input).ConfigureAwait(false);
    }
}
