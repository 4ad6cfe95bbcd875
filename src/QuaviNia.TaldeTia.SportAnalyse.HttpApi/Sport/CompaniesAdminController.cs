/*
 * Serves admin paging, create, read, update and delete of companies by passing each request to the
 * companies admin service. Access is layered: every action needs the class policy
 * SportAnalyse.Admin.Companies. Create, update and delete each also need their own policy, because
 * ASP.NET Core requires all stacked Authorize policies to pass.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// Companies
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize("SportAnalyse.Admin.Companies")]
[Route("api/sport-analyse/admin/companies")]
public class CompaniesAdminController : SportAnalyseController
{
    private readonly ICompaniesAdminAppService _companiesAdminAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="companiesAdminAppService"></param>
    public CompaniesAdminController(ICompaniesAdminAppService companiesAdminAppService)
    {
        _companiesAdminAppService = companiesAdminAppService;
    }

    /// <summary>
    /// Reading a page or a single company needs only the class-level policy.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<CompaniesPageResponseDto>> GetPageAsync(CompaniesPageRequestDto input)
    {
        return await _companiesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    [HttpPost]
    [Authorize("SportAnalyse.Admin.Companies.Create")]
    public virtual async Task<CompaniesCreateResponseDto> InsertAsync(CompaniesCreateRequestDto input)
    {
        return await _companiesAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The id comes from the path and the changes come from input. The result reuses the create
    /// response type.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    [Authorize("SportAnalyse.Admin.Companies.Update")]
    public virtual async Task<CompaniesCreateResponseDto> UpdateAsync(Guid id, CompaniesUpdateRequestDto input)
    {
        return await _companiesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    /// <summary>
    /// The literal "page" segment outranks the "{id}" parameter in routing, so a GET on .../page
    /// reaches GetPageAsync, not this action.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<CompaniesDto> SelectAsync(Guid id)
    {
        return await _companiesAdminAppService.SelectAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// Returns no payload, so finishing without an exception is the only sign of success.
    /// </summary>
    [HttpDelete]
    [Route("{id}")]
    [Authorize("SportAnalyse.Admin.Companies.Delete")]
    public virtual async Task DeleteAsync(Guid id)
    {
        await _companiesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }
}
