/*
 * Exposes create, read, update, delete and paged listing for the reference tables (sports,
 * regions, companies, source sites and source-site companies) by naming an entity type and DTO
 * types and delegating to the shared SportAnalyseAppService helpers. Those helpers do the Mapster
 * mapping, the not-found checks and the saves, so each method here is a one-line binding. Every
 * listing is sorted by Name before paging so the Skip/Take window is deterministic, and the
 * source-site company listing can also be narrowed to one site.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// One class backs the admin, app and public sports interfaces, so any change to a method body
/// alters what every one of those callers sees.
/// </summary>
public class SportsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), ISportsAdminAppService, ISportsAppService, ISportsPublicAppService
{
    /// <summary>
    /// Sorting by Name must come before paging: without an ORDER BY the database may return rows in
    /// any order, and consecutive pages could repeat or skip rows.
    /// </summary>
    public Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input) =>
        PageAsync<SportsPageResponseDto>(Db.Sports.OrderBy(x => x.Name), input);

    public Task<SportsCreateResponseDto> InsertAsync(SportsCreateRequestDto input) => InsertAsync<Sports, SportsCreateResponseDto>(input);

    public Task<SportsUpdateResponseDto> UpdateAsync(Guid id, SportsUpdateRequestDto input) => UpdateAsync<Sports, SportsUpdateResponseDto>(id, input);

    public Task<SportsDto> SelectAsync(Guid id) => GetAsync<Sports, SportsDto>(id);

    /// <summary>
    /// The row is looked up first, so deleting an unknown id throws EntityNotFoundException instead
    /// of doing nothing.
    /// </summary>
    public Task DeleteAsync(Guid id) => DeleteAsync<Sports>(id);
}

/// <summary>
/// Regions are only listed here; no insert, update or delete goes through this class.
/// </summary>
public class RegionsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IRegionsAdminAppService
{
    public Task<PagedResultDto<RegionsPageResponseDto>> GetPageAsync(RegionsPageRequestDto input) =>
        PageAsync<RegionsPageResponseDto>(Db.Regions.OrderBy(x => x.Name), input);
}

public class CompaniesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ICompaniesAdminAppService
{
    public Task<PagedResultDto<CompaniesPageResponseDto>> GetPageAsync(CompaniesPageRequestDto input) =>
        PageAsync<CompaniesPageResponseDto>(Db.Companies.OrderBy(x => x.Name), input);

    public Task<CompaniesCreateResponseDto> InsertAsync(CompaniesCreateRequestDto input) => InsertAsync<Companies, CompaniesCreateResponseDto>(input);

    /// <summary>
    /// Update returns the create-response DTO type, mapped from the entity after the save.
    /// </summary>
    public Task<CompaniesCreateResponseDto> UpdateAsync(Guid id, CompaniesUpdateRequestDto input) => UpdateAsync<Companies, CompaniesCreateResponseDto>(id, input);

    public Task<CompaniesDto> SelectAsync(Guid id) => GetAsync<Companies, CompaniesDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<Companies>(id);
}

public class SourceSitesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISourceSitesAdminAppService
{
    public Task<SourceSitesDto> SelectAsync(Guid id) => GetAsync<SourceSites, SourceSitesDto>(id);

    public Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input) =>
        PageAsync<SourceSitesPageResponseDto>(Db.SourceSites.OrderBy(x => x.Name), input);

    public Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input) => InsertAsync<SourceSites, SourceSitesCreateResponseDto>(input);

    public Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input) => UpdateAsync<SourceSites, SourceSitesCreateResponseDto>(id, input);

    public Task DeleteAsync(Guid id) => DeleteAsync<SourceSites>(id);
}

public class SourceSiteCompaniesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISourceSiteCompaniesAdminAppService
{
    /// <summary>
    /// A null SourceSiteId leaves the filter true for every row; a value restricts both the page
    /// and TotalCount to that site's companies.
    /// </summary>
    public Task<PagedResultDto<SourceSiteCompaniesPageResponseDto>> GetPageAsync(SourceSiteCompaniesPageRequestDto input) =>
        PageAsync<SourceSiteCompaniesPageResponseDto>(Db.SourceSiteCompanies
            .Where(x => input.SourceSiteId == null || x.SourceSiteId == input.SourceSiteId).OrderBy(x => x.Name), input);

    public Task<SourceSiteCompaniesCreateResponseDto> InsertAsync(SourceSiteCompaniesCreateRequestDto input) =>
        InsertAsync<SourceSiteCompanies, SourceSiteCompaniesCreateResponseDto>(input);

    public Task<SourceSiteCompaniesCreateResponseDto> UpdateAsync(Guid id, SourceSiteCompaniesUpdateRequestDto input) =>
        UpdateAsync<SourceSiteCompanies, SourceSiteCompaniesCreateResponseDto>(id, input);

    public Task<SourceSiteCompaniesDto> SelectAsync(Guid id) => GetAsync<SourceSiteCompanies, SourceSiteCompaniesDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<SourceSiteCompanies>(id);
}
