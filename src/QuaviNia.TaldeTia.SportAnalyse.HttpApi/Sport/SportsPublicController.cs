/*
 * Offers a public paged sports listing under api/sport-analyse/public/sports. The request DTO goes
 * to the injected public service, and its page is returned unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// No authorization attribute is set on this class or its action, unlike the admin and app
    /// sports controllers.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Route("api/sport-analyse/public/sports")]
    public class SportsPublicController : SportAnalyseController
    {
        private readonly ISportsPublicAppService _sportsPublicAppService;

        public SportsPublicController(ISportsPublicAppService sportsPublicAppService)
        {
            _sportsPublicAppService = sportsPublicAppService;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input)
        {
            return await _sportsPublicAppService.GetPageAsync(input);
        }
    }
}
