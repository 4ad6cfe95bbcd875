/*
 * Lets signed-in app users page through multi-match summary data. A POST to the page route takes
 * the paging and filter request, forwards it to the injected service and returns its paged result
 * as is.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// A bare Authorize requires an authenticated caller but names no policy, unlike the admin
    /// controllers beside it.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize]
    [Route("api/sport-analyse/app/match-summary-data-multy")]
    public class MatchSummaryDataMultyAppController : SportAnalyseController
    {
        private readonly IMatchSummaryDataMultyAppService _matchSummaryDataMultyAppService;

        public MatchSummaryDataMultyAppController(IMatchSummaryDataMultyAppService matchSummaryDataMultyAppService)
        {
            _matchSummaryDataMultyAppService = matchSummaryDataMultyAppService;
        }

        /// <summary>
        /// 比赛关电量分页查询
        /// </summary>
        [HttpPost]
        [Route("page")]
        public virtual async Task<PagedResultDto<MatchSummaryDataMultyPageResponseDto>> GetPageAsync(MatchSummaryDataMultyPageRequestDto input)
        {
            // Resolves to POST api/sport-analyse/app/match-summary-data-multy/page.
            return await _matchSummaryDataMultyAppService.GetPageAsync(input);
        }
    }
}
