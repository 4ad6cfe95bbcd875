/*
 * Exposes an admin HTTP PUT endpoint that updates a match's events by handing the route's match id
 * and the request body to the injected application service, which does all the work.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// A caller must meet this class-level policy and the Update policy on the action, since
    /// ASP.NET Core requires every applicable Authorize policy to pass.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.Matches")]
    [Route("api/sport-analyse/admin/match-events")]
    public class MatchEventsAdminController : SportAnalyseController
    {
        private readonly IMatchEventsAdminAppService _matchEventsAppService;

        public MatchEventsAdminController(IMatchEventsAdminAppService matchEventsAppService)
        {
            _matchEventsAppService = matchEventsAppService;
        }

        /// <summary>
        /// 修改比赛事件
        /// </summary>
        [Authorize("SportAnalyse.Admin.MatchEvents.Update")]
        [HttpPut]
        [Route("{matchId}")]
        public virtual async Task UpdateAsync(Guid matchId, MatchEventsUpdateDto input)
        {
            // The route's matchId and the deserialized body are passed unchanged; nothing is
            // validated or returned here.
            await _matchEventsAppService.UpdateAsync(matchId, input);
        }
    }
}
