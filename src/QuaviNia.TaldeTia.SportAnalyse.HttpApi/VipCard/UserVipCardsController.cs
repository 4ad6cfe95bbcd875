/*
 * Lets signed-in users page through user VIP card records. The controller forwards the page
 * request to the user VIP cards service and returns the paged result unchanged.
 */
using System;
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
/// UserVipCards
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize]
[Route("api/sport-analyse/app/user-vip-cards")]
public class UserVipCardsController : SportAnalyseController
{
    /// <summary>
    /// Set once in the constructor.
    /// </summary>
    private readonly IUserVipCardsAppService _userVipCardsAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="userVipCardsAppService"></param>
    public UserVipCardsController(IUserVipCardsAppService userVipCardsAppService)
    {
        _userVipCardsAppService = userVipCardsAppService;
    }

    /// <summary>
    /// The controller does no filtering of its own; the service decides what the page contains,
    /// based on input.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<UserVipCardsPageResponseDto>> GetPageAsync(UserVipCardsPageRequestDto input)
    {
        return await _userVipCardsAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
