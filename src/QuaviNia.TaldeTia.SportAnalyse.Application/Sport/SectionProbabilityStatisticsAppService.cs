using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SectionProbabilityStatisticsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionProbabilityStatisticsAppService
{
    public async Task<PagedResultDto<SectionProbabilityStatisticsPageResponseDto>> GetPageAsync(SectionProbabilityStatisticsPageRequestDto input)
    {
        var datas = await (from d in Db.MatchSummaryDatas
            join m in Db.Matches on d.MatchId equals m.Id
            where (input.SectionId == null || m.SectionId == input.SectionId) && (input.PlayType == null || d.PlayType == input.PlayType)
            select new { m.SectionId, d.PlayType, d.Result }).ToListAsync();
        var items = datas.GroupBy(x => x).Select(g => new SectionProbabilityStatisticsPageResponseDto
        {
            SectionId = g.Key.SectionId,
            PlayType = g.Key.PlayType,
            Result = g.Key.Result,
            Count = g.Count(),
            Total = datas.Count(x => x.SectionId == g.Key.SectionId && x.PlayType == g.Key.PlayType)
        }).OrderBy(x => x.SectionId).ThenBy(x => x.PlayType).ThenByDescending(x => x.Count).ToList();
        items.ForEach(x => x.Probability = (double)x.Count / x.Total);
        return new PagedResultDto<SectionProbabilityStatisticsPageResponseDto>(items.Count, items.Skip(input.SkipCount).Take(input.MaxResultCount).ToList());
    }
}
