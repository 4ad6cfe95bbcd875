using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class RegionsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IRegionsAdminAppService
{
    public Task<PagedResultDto<RegionsPageResponseDto>> GetPageAsync(RegionsPageRequestDto input) =>
        PageAsync<RegionsPageResponseDto>(Db.Regions.OrderBy(x => x.Name), input);
}
