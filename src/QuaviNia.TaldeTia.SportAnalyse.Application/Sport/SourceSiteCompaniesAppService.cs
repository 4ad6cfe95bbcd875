using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SourceSiteCompaniesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISourceSiteCompaniesAdminAppService
{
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
