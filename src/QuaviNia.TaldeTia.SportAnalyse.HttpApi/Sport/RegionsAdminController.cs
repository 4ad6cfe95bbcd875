/*
 * Provides admin paging over regions, guarded for every action by the regions admin policy. A GET
 * to the page route passes its query-bound criteria to the injected admin regions service and
 * returns the paged result unchanged.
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
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.Regions")]
    [Route("api/sport-analyse/admin/regions")]
    public class RegionsAdminController : SportAnalyseController
    {
        private readonly IRegionsAdminAppService _regionsAdminAppService;

        public RegionsAdminController(IRegionsAdminAppService regionsAdminAppService)
        {
            _regionsAdminAppService = regionsAdminAppService;
        }

        /// <summary>
        /// 地区分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<RegionsPageResponseDto>> GetPageAsync(RegionsPageRequestDto input)
        {
            // The other admin page routes shown here take POST, but this one is a GET, so clients
            // send the criteria as query parameters.
            return await _regionsAdminAppService.GetPageAsync(input);
        }
    }
}
