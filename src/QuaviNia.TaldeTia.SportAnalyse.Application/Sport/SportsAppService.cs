using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SportsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), ISportsAdminAppService, ISportsAppService, ISportsPublicAppService
{
    public Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input) =>
        PageAsync<SportsPageResponseDto>(Db.Sports.OrderBy(x => x.Name), input);

    public Task<SportsCreateResponseDto> InsertAsync(SportsCreateRequestDto input) => InsertAsync<Sports, SportsCreateResponseDto>(input);

    public Task<SportsUpdateResponseDto> UpdateAsync(Guid id, SportsUpdateRequestDto input) => UpdateAsync<Sports, SportsUpdateResponseDto>(id, input);

    public Task<SportsDto> SelectAsync(Guid id) => GetAsync<Sports, SportsDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<Sports>(id);
}
