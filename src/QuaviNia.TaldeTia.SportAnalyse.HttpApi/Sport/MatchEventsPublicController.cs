/*
 * Serves a single public GET that hands a match id to the injected public match-events service and
 * returns its list of event records unchanged. The class sets no Authorize attribute of its own,
 * and no logic sits between the request and the service.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Route("api/sport-analyse/public/match-events")]
    public class MatchEventsPublicController : SportAnalyseController
    {
        private readonly IMatchEventsPublicAppService _matchEventsAppService;

        public MatchEventsPublicController(IMatchEventsPublicAppService matchEventsAppService)
        {
            _matchEventsAppService = matchEventsAppService;
        }

        /// <summary>
        /// 查询比赛数据
        /// </summary>
        [HttpGet]
        public virtual async Task<List<MatchEventsDto>> SelectAsync(Guid matchId)
        {
            // matchId appears in no route template, so on this GET it arrives as a query-string
            // value.
            return await _matchEventsAppService.SelectAsync(matchId);
        }
    }
}
