/*
 * Provides admin create, read, update and delete over multi-type section play configurations, each
 * forwarded one to one to the injected admin service. Reads need only the class policy: paging by
 * POST, lookup by id and listing by section. Create, update and delete each add their own
 * permission on top of it. Insert and update return nothing, so a caller must read back by id to
 * see the stored values.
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
using System.Collections.Generic;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// This class-level policy applies to every action, and method-level policies are checked in
    /// addition to it, not instead of it.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.SectionConfigMulty")]
    [Route("api/sport-analyse/admin/section-config-multy")]
    public class SectionConfigMultyAdminController : SportAnalyseController
    {
        private readonly ISectionConfigMultyAdminAppService _sectionConfigMultyAdminAppService;

        public SectionConfigMultyAdminController(ISectionConfigMultyAdminAppService sectionConfigMultyAdminAppService)
        {
            _sectionConfigMultyAdminAppService = sectionConfigMultyAdminAppService;
        }

        /// <summary>
        /// 彩种玩法配置分页查询
        /// </summary>
        [HttpPost]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionConfigMultyPageDto>> GetPageAsync(SectionConfigMultyPageRequestDto input)
        {
            // This is POST api/sport-analyse/admin/section-config-multy/page. The bare POST with
            // no route template below is the insert.
            return await _sectionConfigMultyAdminAppService.GetPageAsync(input);
        }
        /// <summary>
        /// 新增彩种玩法配置
        /// </summary>
        [Authorize("SportAnalyse.Admin.SectionConfigMulty.Create")]
        [HttpPost]
        public virtual async Task InsertAsync(SectionConfigMultyCreateDto input)
        {
            await _sectionConfigMultyAdminAppService.InsertAsync(input);
        }
        /// <summary>
        /// 根据Id查询彩种玩法配置详情
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SectionConfigMultyDto> SelectAsync(Guid id)
        {
            // The single-segment {id} route and the section-id prefix don't clash. A GET to
            // section-id/{sectionId} has two segments, so it only matches the listing route.
            return await _sectionConfigMultyAdminAppService.SelectAsync(id);
        }
        /// <summary>
        /// 根据彩种Id查询彩种玩法配置
        /// </summary>
        [HttpGet]
        [Route("section-id/{sectionId}")]
        public virtual async Task<List<SectionConfigMultyDto>> SelectAsync(SectionConfigBySectionRequestDto input)
        {
            // The {sectionId} route value is bound onto the request DTO by name, so the DTO needs
            // a property of that name to receive it.
            return await _sectionConfigMultyAdminAppService.SelectAsync(input);
        }
        /// <summary>
        /// 删除彩种玩法配置
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionConfigMulty.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            // Delete returns no body, so only the status code reports the outcome.
            await _sectionConfigMultyAdminAppService.DeleteAsync(id);
        }
        /// <summary>
        /// 修改彩种玩法配置
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionConfigMulty.Update")]
        public virtual async Task UpdateAsync(Guid id, SectionConfigMultyUpdateDto input)
        {
            await _sectionConfigMultyAdminAppService.UpdateAsync(id, input);
        }
    }
}
