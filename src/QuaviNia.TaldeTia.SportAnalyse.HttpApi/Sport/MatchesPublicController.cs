/*
 * Provides public paging over matches. The request criteria are bound from the query string and
 * passed untouched to the injected public matches service, whose paged result is returned as is.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Route("api/sport-analyse/public/matches")]
    public class MatchesPublicController : SportAnalyseController
    {
        private readonly IMatchesPublicAppService _matchesPublicAppService;

        public MatchesPublicController(IMatchesPublicAppService matchesPublicAppService)
        {
            _matchesPublicAppService = matchesPublicAppService;
        }

        /// <summary>
        /// 比赛分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input)
        {
            // The page route sits under the controller prefix, giving GET
            // api/sport-analyse/public/matches/page.
            return await _matchesPublicAppService.GetPageAsync(input);
        }
    }
}
