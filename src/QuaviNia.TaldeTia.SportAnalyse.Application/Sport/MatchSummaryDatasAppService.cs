using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class MatchSummaryDatasAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchSummaryDatasAdminAppService
{
    public async Task<MatchSummaryDatasUpdateResponseDto> UpdateAsync(Guid matchId, PlayType type, MatchSummaryDatasUpdateRequestDto input) =>
        await SaveAsync<MatchSummaryDatasUpdateResponseDto>(await SetAsync(matchId, type, input.Result, input.Source));

    public async Task UpdateAsync(Guid matchId, List<MatchSummaryDatasAllUpdateRequestDto> input)
    {
        foreach (var data in input)
        {
            await SetAsync(matchId, data.PlayType, data.Result, SummarySource.OnlyAdmin);
        }

        await Db.SaveChangesAsync();
    }

    public async Task<List<MatchesResponseDtoSummaryData>> SelectAsync(Guid matchId)
    {
        await GetAsync<Matches>(matchId);
        return await Db.MatchSummaryDatas.Where(x => x.MatchId == matchId).OrderBy(x => x.PlayType).ProjectToType<MatchesResponseDtoSummaryData>().ToListAsync();
    }

    private async Task<MatchSummaryDatas> SetAsync(Guid matchId, PlayType type, string result, SummarySource source)
    {
        await GetAsync<Matches>(matchId);
        var data = await Db.MatchSummaryDatas.FirstOrDefaultAsync(x => x.MatchId == matchId && x.PlayType == type);
        if (data == null)
        {
            data = Db.MatchSummaryDatas.Add(new MatchSummaryDatas { MatchId = matchId, PlayType = type }).Entity;
        }

        data.Result = result;
        data.Source = source;
        return data;
    }
}
