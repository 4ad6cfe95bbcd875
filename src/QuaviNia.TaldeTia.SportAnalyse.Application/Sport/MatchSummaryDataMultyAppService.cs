using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class MatchSummaryDataMultyAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchSummaryDataMultyAppService
{
    public Task<PagedResultDto<MatchSummaryDataMultyPageResponseDto>> GetPageAsync(MatchSummaryDataMultyPageRequestDto input) =>
        PageAsync<MatchSummaryDataMultyPageResponseDto>(Db.MatchSummaryDataMulty.Where(x => input.MatchId == null || x.MatchId == input.MatchId).OrderBy(x => x.PlayType), input);
}
