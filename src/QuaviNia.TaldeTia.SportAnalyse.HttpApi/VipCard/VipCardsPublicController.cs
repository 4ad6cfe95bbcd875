/*
 * Lists VIP cards for a channel using the public VIP cards service. The class has no Authorize
 * attribute, so callers need no sign-in.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.Public.Dtos;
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
[Route("api/sport-analyse/public/vip-cards")]
public class VipCardsPublicController : SportAnalyseController
{
    /// <summary>
    /// Injected once; this is the only state the controller holds.
    /// </summary>
    private readonly IVipCardsPublicAppService _vipCardsPublicAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="vipCardsPublicAppService"></param>
    public VipCardsPublicController(IVipCardsPublicAppService vipCardsPublicAppService)
    {
        _vipCardsPublicAppService = vipCardsPublicAppService;
    }

    /// <summary>
    /// channelId has no placeholder in the "list" route, so the Guid is bound from outside the URL
    /// path rather than from a path segment.
    /// </summary>
    [HttpGet]
    [Route("list")]
    public virtual async Task<List<VipCardListResponseDto>> GetListAsync(Guid channelId)
    {
        return await _vipCardsPublicAppService.GetListAsync(channelId).ConfigureAwait(false);
    }
}
