using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard;

public class VipCardGroupsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IVipCardGroupsAdminAppService
{
    public Task<PagedResultDto<VipCardGroupsPageResponseDto>> GetPageAsync(VipCardGroupsPageRequestDto input) =>
        PageAsync<VipCardGroupsPageResponseDto>(Db.VipCardGroups.OrderBy(x => x.Name), input);
}
