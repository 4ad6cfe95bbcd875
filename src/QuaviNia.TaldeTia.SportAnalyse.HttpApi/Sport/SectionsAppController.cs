/*
 * Lets signed-in app users page through sections. The GET page route forwards its query-bound
 * criteria to the injected app service and returns the paged result unchanged.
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
    /// An Authorize with no policy name only demands an authenticated caller.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize]
    [Route("api/sport-analyse/app/sections")]
    public class SectionsAppController : SportAnalyseController
    {
        private readonly ISectionsAppService _sectionsAppService;

        public SectionsAppController(ISectionsAppService sectionsAppService)
        {
            _sectionsAppService = sectionsAppService;
        }

        /// <summary>
        /// 联赛配置分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input)
        {
            // The request and response DTOs come from App.Dtos, separate from the admin and public
            // types of the same names.
            return await _sectionsAppService.GetPageAsync(input);
        }
    }
}
