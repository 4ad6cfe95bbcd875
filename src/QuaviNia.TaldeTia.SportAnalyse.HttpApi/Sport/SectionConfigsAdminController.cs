/*
 * Provides admin create, read, update and delete, plus a test action, for section play
 * configurations, each forwarded one to one to the injected admin service. Reads and the test
 * route need only the class policy, while create, update and delete also require their own
 * permission. Insert and update both return the create-response DTO, so either write gives back
 * the same shape.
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
    /// Every action must pass this policy, and the per-action Authorize attributes add further
    /// checks on top of it.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.SectionConfigs")]
    [Route("api/sport-analyse/admin/section-configs")]
    public class SectionConfigsAdminController : SportAnalyseController
    {
        private readonly ISectionConfigsAdminAppService _sectionConfigsAdminAppService;

        public SectionConfigsAdminController(ISectionConfigsAdminAppService sectionConfigsAdminAppService)
        {
            _sectionConfigsAdminAppService = sectionConfigsAdminAppService;
        }

        /// <summary>
        /// 彩种玩法配置分页查询
        /// </summary>
        [HttpPost]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionConfigsPageDto>> GetPageAsync(SectionConfigsPageRequestDto input)
        {
            // Paging here is a POST, while the public counterpart pages by GET.
            return await _sectionConfigsAdminAppService.GetPageAsync(input);
        }
        /// <summary>
        /// 新增彩种玩法配置
        /// </summary>
        [Authorize("SportAnalyse.Admin.SectionConfigs.Create")]
        [HttpPost]
        public virtual async Task<SectionConfigsCreateResponseDto> InsertAsync(SectionConfigsCreateDto input)
        {
            // The bare POST on the controller route is the insert, and page queries use the
            // separate page segment.
            return await _sectionConfigsAdminAppService.InsertAsync(input);
        }
        /// <summary>
        /// 根据Id查询彩种玩法配置详情
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SectionConfigsDto> SelectAsync(Guid id)
        {
            return await _sectionConfigsAdminAppService.SelectAsync(id);
        }
        /// <summary>
        /// 根据彩种Id查询彩种玩法配置
        /// </summary>
        [HttpGet]
        [Route("section-id/{sectionId}")]
        public virtual async Task<List<SectionConfigsDto>> SelectAsync(SectionConfigBySectionRequestDto input)
        {
            // GET section-id/{sectionId} has two segments, so it never reaches the single-segment
            // {id} lookup.
            return await _sectionConfigsAdminAppService.SelectAsync(input);
        }
        /// <summary>
        /// 删除彩种玩法配置
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionConfigs.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            await _sectionConfigsAdminAppService.DeleteAsync(id);
        }
        /// <summary>
        /// 修改彩种玩法配置
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionConfigs.Update")]
        public virtual async Task<SectionConfigsCreateResponseDto> UpdateAsync(Guid id, SectionConfigsUpdateDto input)
        {
            return await _sectionConfigsAdminAppService.UpdateAsync(id, input);
        }
        /// <summary>
        /// 测试
        /// </summary>
        [HttpPost]
        [Route("test")]
        public virtual async Task<List<SectionConfigsTestResponseDto>> TestAsync(SectionConfigsTestRequestDto input)
        {
            // The test route carries no permission beyond the class policy, so any caller who
            // passes that policy reaches the service's test logic.
            return await _sectionConfigsAdminAppService.TestAsync(input);
        }
    }
}
