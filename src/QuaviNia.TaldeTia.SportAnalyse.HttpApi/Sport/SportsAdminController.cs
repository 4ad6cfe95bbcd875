/*
 * Serves the admin HTTP endpoints for sports under api/sport-analyse/admin/sports. Each call is
 * forwarded with its route id and request DTO to the injected admin sports service, and the result
 * is returned unchanged. The page and single-record reads need only the class-level policy.
 * Insert, update and delete also need their action-specific policy.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.Sports")]
    [Route("api/sport-analyse/admin/sports")]
    public class SportsAdminController : SportAnalyseController
    {
        private readonly ISportsAdminAppService _sportsAdminAppService;

        public SportsAdminController(ISportsAdminAppService sportsAdminAppService)
        {
            _sportsAdminAppService = sportsAdminAppService;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input)
        {
            return await _sportsAdminAppService.GetPageAsync(input);
        }

        [HttpPost]
        [Authorize("SportAnalyse.Admin.Sports.Create")]
        public virtual async Task<SportsCreateResponseDto> InsertAsync(SportsCreateRequestDto input)
        {
            return await _sportsAdminAppService.InsertAsync(input);
        }

        /// <summary>
        /// The route id and the input go to the service together, so the service decides which
        /// record changes and how an unknown id is handled.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.Sports.Update")]
        public virtual async Task<SportsUpdateResponseDto> UpdateAsync(Guid id, SportsUpdateRequestDto input)
        {
            return await _sportsAdminAppService.UpdateAsync(id, input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SportsDto> SelectAsync(Guid id)
        {
            return await _sportsAdminAppService.SelectAsync(id);
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.Sports.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            await _sportsAdminAppService.DeleteAsync(id);
        }
    }
}
