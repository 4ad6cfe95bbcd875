using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class MatchEventsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchEventsAdminAppService, IMatchEventsPublicAppService
{
    public async Task UpdateAsync(Guid matchId, MatchEventsUpdateDto input)
    {
        await GetAsync<Matches>(matchId);
        Db.MatchEvents.RemoveRange(Db.MatchEvents.Where(x => x.MatchId == matchId));
        Db.MatchEvents.AddRange(input.Events.Select(e => e.Adapt(new MatchEvents { MatchId = matchId })));
        await Db.SaveChangesAsync();
    }

    public Task<List<MatchEventsDto>> SelectAsync(Guid matchId) =>
        Db.MatchEvents.Where(x => x.MatchId == matchId).OrderBy(x => x.Minute).ProjectToType<MatchEventsDto>().ToListAsync();
}
