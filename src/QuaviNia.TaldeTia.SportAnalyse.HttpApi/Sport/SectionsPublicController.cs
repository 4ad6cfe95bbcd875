/*
 * Public counterpart of the section paging. A GET to the page route hands its query-bound criteria
 * to the injected public service and returns the paged result as is, and the class has no
 * Authorize attribute.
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
    [Route("api/sport-analyse/public/sections")]
    public class SectionsPublicController : SportAnalyseController
    {
        private readonly ISectionsPublicAppService _sectionsPublicAppService;

        public SectionsPublicController(ISectionsPublicAppService sectionsPublicAppService)
        {
            _sectionsPublicAppService = sectionsPublicAppService;
        }

        /// <summary>
        /// 彩种分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input)
        {
            // Resolves to GET api/sport-analyse/public/sections/page, the same page segment the
            // app and admin section controllers use.
            return await _sectionsPublicAppService.GetPageAsync(input);
        }
    }
}
