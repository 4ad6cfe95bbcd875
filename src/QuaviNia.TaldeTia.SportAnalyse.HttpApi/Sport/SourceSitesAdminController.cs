/*
 * Exposes admin HTTP endpoints for source sites under api/sport-analyse/admin/source-sites, and
 * each action forwards its route values and request DTO unchanged to the injected application
 * service, returning that service's result. Every action requires the class-level SourceSites
 * policy, and create, update and delete each add their own policy, so a caller must satisfy both.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.TaldeTia.SportAnalyse;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// The remote service name and area group these endpoints under SportAnalyse for ABP's API
    /// conventions.
    /// </summary>
    [RemoteService(true, Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.SourceSites")]
    [Route("api/sport-analyse/admin/source-sites")]
    public class SourceSitesAdminController : SportAnalyseController
    {
        #region services

        /// <summary>
        /// The only dependency; every action delegates its work here, so the controller holds no
        /// logic of its own.
        /// </summary>
        private readonly ISourceSitesAdminAppService _sourceSitesAdminAppService;

        public SourceSitesAdminController(ISourceSitesAdminAppService sourceSitesAdminAppService)
        {
            _sourceSitesAdminAppService = sourceSitesAdminAppService;
        }

        #endregion

        /// <summary>
        /// 查询一条数据
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SourceSitesDto> SelectAsync(Guid id)
        {
            // The id is taken from the route segment and must parse as a Guid.
            return await _sourceSitesAdminAppService.SelectAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// 分页
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input)
        {
            // The literal "page" segment takes precedence over the {id} pattern, so GET .../page
            // reaches this action rather than SelectAsync.
            return await _sourceSitesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 新增，控制权限
        /// </summary>
        [HttpPost]
        [Authorize("SportAnalyse.Admin.SourceSites.Create")]
        public virtual async Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input)
        {
            // Stacked Authorize attributes are combined, so this needs both the class policy and
            // the Create policy.
            return await _sourceSitesAdminAppService.InsertAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 修改，控制权限
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SourceSites.Update")]
        public virtual async Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input)
        {
            // The route id selects the record, and the body supplies the new values.
            return await _sourceSitesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }

        /// <summary>
        /// 删除，控制权限
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SourceSites.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            // Completes with no response body.
            await _sourceSitesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
        }
    }
}
