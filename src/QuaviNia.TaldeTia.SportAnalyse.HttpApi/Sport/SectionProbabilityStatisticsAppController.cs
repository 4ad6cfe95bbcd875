/*
 * Gives authenticated app users paged section probability statistics. A GET to the page route
 * forwards its query-bound criteria to the injected service and returns the paged result as is.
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
    /// With a plain Authorize, any signed-in user passes and no named policy is checked.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize]
    [Route("api/sport-analyse/app/section-probability-statistics")]
    public class SectionProbabilityStatisticsAppController : SportAnalyseController
    {
        /// <summary>
        /// This field is set once in the constructor and only read by the action.
        /// </summary>
        private readonly ISectionProbabilityStatisticsAppService _sectionProbabilityStatisticsAppService;

        public SectionProbabilityStatisticsAppController(ISectionProbabilityStatisticsAppService sectionProbabilityStatisticsAppService)
        {
            _sectionProbabilityStatisticsAppService = sectionProbabilityStatisticsAppService;
        }

        /// <summary>
        /// 返佣分现概率分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionProbabilityStatisticsPageResponseDto>> GetPageAsync(SectionProbabilityStatisticsPageRequestDto input)
        {
            // Resolves to GET api/sport-analyse/app/section-probability-statistics/page.
            return await _sectionProbabilityStatisticsAppService.GetPageAsync(input);
        }
    }
}
