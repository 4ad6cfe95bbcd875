/*
 * Exposes endpoints for any signed-in user to add, remove and page collected matches. Each
 * endpoint forwards its argument to the injected collect-matches service and returns that
 * service's result unchanged. The controller keeps no state beyond the service reference, so the
 * calls can come in any order.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Matchs;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// CollectMatches
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize]
[Route("api/sport-analyse/app/collect-matches")]
public class CollectMatchesAppController : SportAnalyseController
{
    /// <summary>
    /// Set once by the constructor from dependency injection and only read afterwards.
    /// </summary>
    private readonly ICollectMatchesAppService _collectMatchesAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="collectMatchesAppService"></param>
    public CollectMatchesAppController(ICollectMatchesAppService collectMatchesAppService)
    {
        _collectMatchesAppService = collectMatchesAppService;
    }

    [HttpPost]
    public virtual async Task<CollectMatchesCreateResponseDto> InsertAsync(CollectMatchesCreateRequestDto input)
    {
        return await _collectMatchesAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The route adds the fixed segment "matchId" with no placeholder, so the Guid is not taken
    /// from the URL path. The response reuses the type that the insert returns.
    /// </summary>
    [HttpDelete]
    [Route("matchId")]
    public virtual async Task<CollectMatchesCreateResponseDto> DeleteAsync(Guid matchId)
    {
        return await _collectMatchesAppService.DeleteAsync(matchId).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(CollectMachesPageRequestDto input)
    {
        return await _collectMatchesAppService.GetPageAsync(input).ConfigureAwait(false);
    }
}
