/*
 * Gives signed-in users a plain list of VIP cards rather than a paged result, by forwarding the
 * list request to the VIP cards app service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos;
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
[Authorize]
[Route("api/sport-analyse/app/vip-cards")]
public class VipCardsController : SportAnalyseController
{
    /// <summary>
    /// Set once in the constructor.
    /// </summary>
    private readonly IVipCardsAppService _vipCardsAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="vipCardsAppService"></param>
    public VipCardsController(IVipCardsAppService vipCardsAppService)
    {
        _vipCardsAppService = vipCardsAppService;
    }

    /// <summary>
    /// Returns the service's whole List; no paging or total count is added here.
    /// </summary>
    [HttpGet]
    [Route("list")]
    public virtual async Task<List<VipCardListResponseDto>> GetListAsync(VipCardListRequestDto input)
    {
        return await _vipCardsAppService.GetListAsync(input).ConfigureAwait(false);
    }
}
