using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Matchs;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class CollectMatchesAppService(SportAnalyseDbContext db, ICurrentUser currentUser) : SportAnalyseAppService(db), ICollectMatchesAppService
{
    private Guid UserId => currentUser.Id.Value;

    public async Task<CollectMatchesCreateResponseDto> InsertAsync(CollectMatchesCreateRequestDto input)
    {
        await GetAsync<Matches>(input.MatchId);
        var collect = await Db.CollectMatches.FirstOrDefaultAsync(x => x.UserId == UserId && x.MatchId == input.MatchId);
        return collect?.Adapt<CollectMatchesCreateResponseDto>() ??
               await InsertAsync<CollectMatches, CollectMatchesCreateResponseDto>(new CollectMatches { UserId = UserId, MatchId = input.MatchId });
    }

    public async Task<CollectMatchesCreateResponseDto> DeleteAsync(Guid matchId)
    {
        var collect = await Db.CollectMatches.FirstOrDefaultAsync(x => x.UserId == UserId && x.MatchId == matchId)
                      ?? throw new EntityNotFoundException(typeof(CollectMatches), matchId);
        return await SaveAsync<CollectMatchesCreateResponseDto>(Db.CollectMatches.Remove(collect).Entity);
    }

    public Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(CollectMachesPageRequestDto input) =>
        PageAsync<MatchesPageResponseDto>(Db.Matches.Where(m => Db.CollectMatches.Any(c => c.UserId == UserId && c.MatchId == m.Id))
            .OrderByDescending(x => x.StartTime), input);
}
