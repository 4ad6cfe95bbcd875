/*
 * Lets holders of the SportAnalyse.Admin.Matches policy page, read and update matches, with each
 * action handing its input straight to the matches admin service. Updating also requires the
 * SportAnalyse.Admin.Matches.Update policy, since both policies must succeed.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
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
[Authorize("SportAnalyse.Admin.Matches")]
[Route("api/sport-analyse/admin/matches")]
public class MatchesAdminController : SportAnalyseController
{
    /// <summary>
    /// The admin matches service is injected once, and every action delegates to it.
    /// </summary>
    private readonly IMatchesAdminAppService _matchesAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="matchesAppService"></param>
    public MatchesAdminController(IMatchesAdminAppService matchesAppService)
    {
        _matchesAppService = matchesAppService;
    }

    /// <summary>
    /// Paging here uses POST rather than GET, so clients send the page request in a POST to
    /// .../page.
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
    /// The Guid comes from the path. The returned type differs from the one SelectAsync returns.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    [Authorize("SportAnalyse.Admin.Matches.Update")]
    public virtual async Task<MatchesUpdateResponseDto> UpdateAsync(Guid id, MatchesUpdateRequestDto input)
    {
        return await _matchesAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }
}
