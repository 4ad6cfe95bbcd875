/*
 * Provides admin management of sections: paged listing, create, read, update and delete by id,
 * plus two updates for the collect flag and the review level. Each action forwards its input to
 * the injected admin service unchanged and returns that result. Every write needs the Sections
 * Create, Update or Delete permission on top of the class policy, and both flag updates use the
 * Update one.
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
    /// <summary>
    /// This policy must pass for every action, and write actions add their own.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.Sections")]
    [Route("api/sport-analyse/admin/sections")]
    public class SectionsAdminController : SportAnalyseController
    {
        private readonly ISectionsAdminAppService _sectionsAdminAppService;

        public SectionsAdminController(ISectionsAdminAppService sectionsAdminAppService)
        {
            _sectionsAdminAppService = sectionsAdminAppService;
        }

        /// <summary>
        /// 彩种分页查询
        /// </summary>
        [HttpPost]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input)
        {
            // Page criteria go by POST here, unlike the GET page routes on the app and public
            // section controllers.
            return await _sectionsAdminAppService.GetPageAsync(input);
        }

        /// <summary>
        /// 新增彩种
        /// </summary>
        [HttpPost]
        [Authorize("SportAnalyse.Admin.Sections.Create")]
        public virtual async Task<SectionsCreateResponseDto> InsertAsync(SectionsCreateRequestDto input)
        {
            return await _sectionsAdminAppService.InsertAsync(input);
        }
        /// <summary>
        /// 修改彩种
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.Sections.Update")]
        public virtual async Task<SectionsCreateResponseDto> UpdateAsync(Guid id, SectionsUpdateRequestDto input)
        {
            // PUT {id} can live beside the literal is-collect and level routes because literal
            // segments take precedence over the {id} parameter, so PUT is-collect never lands
            // here.
            return await _sectionsAdminAppService.UpdateAsync(id, input);
        }

        /// <summary>
        /// 根据Id查询彩种详情
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SectionsDto> SelectAsync(Guid id)
        {
            return await _sectionsAdminAppService.SelectAsync(id);
        }

        /// <summary>
        /// 删除彩种
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.Sections.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            // Delete returns no body, so the status code alone reports the outcome.
            await _sectionsAdminAppService.DeleteAsync(id);
        }
        /// <summary>
        /// 更改彩种采集状态
        /// </summary>
        [HttpPut]
        [Route("is-collect")]
        [Authorize("SportAnalyse.Admin.Sections.Update")]
        public virtual async Task<SectionsUpdateIsCollectResponseDto> UpdateIsCollectAsync(SectionsUpdateIsCollectRequestDto input)
        {
            // This route has no id segment, so everything the service needs arrives in the request
            // DTO.
            return await _sectionsAdminAppService.UpdateIsCollectAsync(input);
        }
        /// <summary>
        /// 更改彩种审核分层
        /// </summary>
        [HttpPut]
        [Route("level")]
        [Authorize("SportAnalyse.Admin.Sections.Update")]
        public virtual async Task<SectionsUpdateLevelResponseDto> UpdateLevelAsync(SectionsUpdateLevelRequestDto input)
        {
            // This action shares the Update permission with the regular edit instead of having one
            // of its own.
            return await _sectionsAdminAppService.UpdateLevelAsync(input);
        }
    }
}
