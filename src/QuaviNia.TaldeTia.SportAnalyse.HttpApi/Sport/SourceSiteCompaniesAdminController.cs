/*
 * Exposes admin HTTP endpoints for source site company records under
 * api/sport-analyse/admin/source-site-companies. Each action passes its route id and request DTO
 * unchanged to the injected admin application service and returns that service's result. Apart
 * from the service reference, no state is kept between requests. Every action needs the
 * class-level policy, and create, update and delete also need their own policy, so a caller must
 * satisfy both.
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
    /// <summary>
    /// The method-level Authorize attributes below add to this policy rather than replace it, so
    /// the page and single-record reads need only this one.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.SourceSiteCompanies")]
    [Route("api/sport-analyse/admin/source-site-companies")]
    public class SourceSiteCompaniesAdminController : SportAnalyseController
    {
        private readonly ISourceSiteCompaniesAdminAppService _sourceSiteCompaniesAdminAppService;

        public SourceSiteCompaniesAdminController(ISourceSiteCompaniesAdminAppService sourceSiteCompaniesAdminAppService)
        {
            _sourceSiteCompaniesAdminAppService = sourceSiteCompaniesAdminAppService;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SourceSiteCompaniesPageResponseDto>> GetPageAsync(SourceSiteCompaniesPageRequestDto input)
        {
            return await _sourceSiteCompaniesAdminAppService.GetPageAsync(input);
        }

        [HttpPost]
        [Authorize("SportAnalyse.Admin.SourceSiteCompanies.Create")]
        public virtual async Task<SourceSiteCompaniesCreateResponseDto> InsertAsync(SourceSiteCompaniesCreateRequestDto input)
        {
            return await _sourceSiteCompaniesAdminAppService.InsertAsync(input);
        }

        /// <summary>
        /// The route id and the input are handed to the service together. Which record changes, and
        /// what happens when the id is unknown or the input is invalid, is decided by the service.
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SourceSiteCompanies.Update")]
        public virtual async Task<SourceSiteCompaniesCreateResponseDto> UpdateAsync(Guid id, SourceSiteCompaniesUpdateRequestDto input)
        {
            return await _sourceSiteCompaniesAdminAppService.UpdateAsync(id, input);
        }

        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SourceSiteCompaniesDto> SelectAsync(Guid id)
        {
            return await _sourceSiteCompaniesAdminAppService.SelectAsync(id);
        }

        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SourceSiteCompanies.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            await _sourceSiteCompaniesAdminAppService.DeleteAsync(id);
        }
    }
}
