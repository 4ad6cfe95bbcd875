/*
 * Offers an app-level paged sports listing under api/sport-analyse/app/sports. The request DTO is
 * passed straight to the injected app service and its page is returned unchanged.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize]
    [Route("api/sport-analyse/app/sports")]
    public class SportsAppController : SportAnalyseController
    {
        private readonly ISportsAppService _sportsAppService;

        public SportsAppController(ISportsAppService sportsAppService)
        {
            _sportsAppService = sportsAppService;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input)
        {
            return await _sportsAppService.GetPageAsync(input);
        }
    }
}
