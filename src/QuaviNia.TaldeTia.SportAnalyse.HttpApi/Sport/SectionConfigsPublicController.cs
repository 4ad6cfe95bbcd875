/*
 * Gives public read access to section play configurations. A GET to the page route binds its
 * criteria from the query string, passes them to the injected public service and returns the paged
 * result unchanged. The class sets no authorization attribute.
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
    [Route("api/sport-analyse/public/section-configs")]
    public class SectionConfigsPublicController : SportAnalyseController
    {
        private readonly ISectionConfigsPublicAppService _sectionConfigsPublicAppService;

        public SectionConfigsPublicController(ISectionConfigsPublicAppService sectionConfigsPublicAppService)
        {
            _sectionConfigsPublicAppService = sectionConfigsPublicAppService;
        }

        /// <summary>
        /// 彩种玩法配置分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionConfigsPageDto>> GetPageAsync(SectionConfigsPageRequestDto input)
        {
            // These DTO types share names with the admin ones but come from the Public.Dtos
            // namespace.
            return await _sectionConfigsPublicAppService.GetPageAsync(input);
        }
    }
}
