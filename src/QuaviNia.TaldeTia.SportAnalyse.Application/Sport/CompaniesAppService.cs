using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class CompaniesAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ICompaniesAdminAppService
{
    public Task<PagedResultDto<CompaniesPageResponseDto>> GetPageAsync(CompaniesPageRequestDto input) =>
        PageAsync<CompaniesPageResponseDto>(Db.Companies.OrderBy(x => x.Name), input);

    public Task<CompaniesCreateResponseDto> InsertAsync(CompaniesCreateRequestDto input) => InsertAsync<Companies, CompaniesCreateResponseDto>(input);

    public Task<CompaniesCreateResponseDto> UpdateAsync(Guid id, CompaniesUpdateRequestDto input) => UpdateAsync<Companies, CompaniesCreateResponseDto>(id, input);

    public Task<CompaniesDto> SelectAsync(Guid id) => GetAsync<Companies, CompaniesDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<Companies>(id);
}
