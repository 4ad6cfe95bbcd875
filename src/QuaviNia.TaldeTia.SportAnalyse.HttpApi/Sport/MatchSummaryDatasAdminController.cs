/*
 * Admin endpoints for a match's per-play-type summary figures. One PUT edits the data of a single
 * play type, another replaces the match's overall figures from a list, and a GET reads the summary
 * back. Each action only forwards to the injected admin service, except that the single-play-type
 * edit first forces the request's Source to the admin-only value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// Authorize attributes combine, so each PUT action needs both this class policy and its own
    /// Update policy. The GET needs only this one.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.MatchSummaryDatas")]
    [Route("api/sport-analyse/admin/match-summary-datas")]
    public class MatchSummaryDatasAdminController : SportAnalyseController
    {
        private readonly IMatchSummaryDatasAdminAppService _matchSummaryDatasAdminAppService;

        public MatchSummaryDatasAdminController(IMatchSummaryDatasAdminAppService matchSummaryDatasAdminAppService)
        {
            _matchSummaryDatasAdminAppService = matchSummaryDatasAdminAppService;
        }
        /// <summary>
        /// 修改单个玩法的数据
        /// </summary>
        [HttpPut]
        [Route("{matchId}/{type}")]
        [Authorize("SportAnalyse.Admin.MatchSummaryDatas.Update")]
        public virtual async Task<MatchSummaryDatasUpdateResponseDto> UpdateAsync(Guid matchId, PlayType type, MatchSummaryDatasUpdateRequestDto input)
        {
            //这里是后台修改，要把source设置为2
            input.Source = SummarySource.OnlyAdmin;
            // Source is overwritten after model binding, so whatever Source the client sent is
            // discarded before the service sees the request.
            return await _matchSummaryDatasAdminAppService.UpdateAsync(matchId, type, input);
        }
        /// <summary>
        /// 修改比赛总分
        /// </summary>
        [HttpPut]
        [Route("{matchId}")]
        [Authorize("SportAnalyse.Admin.MatchSummaryDatas.Update")]
        public virtual async Task UpdateAsync(Guid matchId, List<MatchSummaryDatasAllUpdateRequestDto> input)
        {
            // The two PUT routes differ only by the {type} segment. This one takes a whole list
            // for the match and returns no body.
            await _matchSummaryDatasAdminAppService.UpdateAsync(matchId, input);
        }
        /// <summary>
        /// 比赛总览数据查询
        /// </summary>
        [HttpGet]
        [Route("{matchId}")]
        public virtual async Task<List<MatchesResponseDtoSummaryData>> SelectAsync(Guid matchId)
        {
            // This is a read-only lookup, so the class policy alone guards it.
            return await _matchSummaryDatasAdminAppService.SelectAsync(matchId);
        }
    }
}
