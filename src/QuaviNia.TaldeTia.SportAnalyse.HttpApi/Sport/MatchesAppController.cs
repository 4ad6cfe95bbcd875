/*
 * Gives signed-in users read access to matches through the matches app service: a page of results,
 * one match, and a "multy-datas" view of one match. Each action only awaits the service and
 * returns its result unchanged.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// Matches
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize]
[Route("api/sport-analyse/app/matches")]
public class MatchesAppController : SportAnalyseController
{
    private readonly IMatchesAppService _matchesAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="matchesAppService"></param>
    public MatchesAppController(IMatchesAppService matchesAppService)
    {
        _matchesAppService = matchesAppService;
    }

    /// <summary>
    /// As in the admin matches controller, paging is a POST on .../page.
    /// </summary>
    [HttpPost]
    [Route("page")]
    public virtual async Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input)
    {
        return await _matchesAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual async Task<MatchesResponseDto> SelectAsync(Guid id)
    {
        return await _matchesAppService.SelectAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// The extra "multy-datas" segment keeps this two-segment route apart from the single-segment
    /// "{id}" route. Both routes return the same response type.
    /// </summary>
    [HttpGet]
    [Route("multy-datas/{id}")]
    public virtual async Task<MatchesResponseDto> SelectMultyDatasAsync(Guid id)
    {
        return await _matchesAppService.SelectMultyDatasAsync(id).ConfigureAwait(false);
    }
}
