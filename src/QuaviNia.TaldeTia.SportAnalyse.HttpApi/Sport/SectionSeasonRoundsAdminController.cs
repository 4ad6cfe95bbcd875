/*
 * Provides admin create, read, update and delete over historical season rounds, with every action
 * forwarded one to one to the injected admin service. Paging and lookup by id need only the class
 * policy. Insert, update and delete each also demand their own permission. Insert and update
 * return the same create-response DTO.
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
    /// Policies stack: a write action runs only if both this policy and its own Authorize policy
    /// pass.
    /// </summary>
    [RemoteService(Name = "SportAnalyse")]
    [Area("sportAnalyse")]
    [Authorize("SportAnalyse.Admin.SectionSeasonRounds")]
    [Route("api/sport-analyse/admin/section-season-rounds")]
    public class SectionSeasonRoundsAdminController : SportAnalyseController
    {
        private readonly ISectionSeasonRoundsAdminAppService _sectionSeasonRoundsAdminAppService;

        public SectionSeasonRoundsAdminController(ISectionSeasonRoundsAdminAppService sectionSeasonRoundsAdminAppService)
        {
            _sectionSeasonRoundsAdminAppService = sectionSeasonRoundsAdminAppService;
        }

        /// <summary>
        /// 历史赛季分页查询
        /// </summary>
        [HttpPost]
        [Route("page")]
        public virtual async Task<PagedResultDto<SectionSeasonRoundsPageResponseDto>> GetPageAsync(SectionSeasonRoundsPageRequestDto input)
        {
            // A POST to page is routed apart from the bare POST insert by its extra segment.
            return await _sectionSeasonRoundsAdminAppService.GetPageAsync(input);
        }

        /// <summary>
        /// 新增历史赛季
        /// </summary>
        [HttpPost]
        [Authorize("SportAnalyse.Admin.SectionSeasonRounds.Create")]
        public virtual async Task<SectionSeasonRoundsCreateResponseDto> InsertAsync(SectionSeasonRoundsCreateRequestDto input)
        {
            return await _sectionSeasonRoundsAdminAppService.InsertAsync(input);
        }
        /// <summary>
        /// 修改历史赛季
        /// </summary>
        [HttpPut]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionSeasonRounds.Update")]
        public virtual async Task<SectionSeasonRoundsCreateResponseDto> UpdateAsync(Guid id, SectionSeasonRoundsUpdateRequestDto input)
        {
            // PUT, GET and DELETE share the {id} template, so the HTTP verb alone picks the
            // action.
            return await _sectionSeasonRoundsAdminAppService.UpdateAsync(id, input);
        }

        /// <summary>
        /// 根据Id查询历史赛季详情
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<SectionSeasonRoundsDto> SelectAsync(Guid id)
        {
            // This is a read-only lookup, so no permission beyond the class policy is required.
            return await _sectionSeasonRoundsAdminAppService.SelectAsync(id);
        }

        /// <summary>
        /// 删除历史赛季
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        [Authorize("SportAnalyse.Admin.SectionSeasonRounds.Delete")]
        public virtual async Task DeleteAsync(Guid id)
        {
            // Delete returns no body, so success shows only in the status code.
            await _sectionSeasonRoundsAdminAppService.DeleteAsync(id);
        }
    }
}
