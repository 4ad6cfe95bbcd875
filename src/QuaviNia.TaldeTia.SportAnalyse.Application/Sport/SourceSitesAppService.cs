using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SourceSitesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISourceSitesAdminAppService
{
    public Task<SourceSitesDto> SelectAsync(Guid id) => GetAsync<SourceSites, SourceSitesDto>(id);

    public Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input) =>
        PageAsync<SourceSitesPageResponseDto>(Db.SourceSites.OrderBy(x => x.Name), input);

    public Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input) => InsertAsync<SourceSites, SourceSitesCreateResponseDto>(input);

    public Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input) => UpdateAsync<SourceSites, SourceSitesCreateResponseDto>(id, input);

    public Task DeleteAsync(Guid id) => DeleteAsync<SourceSites>(id);
}
