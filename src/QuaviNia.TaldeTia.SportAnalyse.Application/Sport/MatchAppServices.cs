/*
 * Serves matches and their attached data. A single match is returned with either its summary rows
 * or its multi-rows, sorted by PlayType. Summary rows are kept at one per match and play type by a
 * find-or-add step that only stages changes, so callers save afterwards. Events are replaced
 * wholesale, and collected matches are added, removed and listed by the current user's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Matchs;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class MatchesAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), IMatchesAdminAppService, IMatchesAppService, IMatchesPublicAppService
{
    public Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input) =>
        PageAsync<MatchesPageResponseDto>(Db.Matches.Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderByDescending(x => x.StartTime), input);

    public async Task<MatchesResponseDto> SelectAsync(Guid id)
    {
        // Loading the match first makes an unknown id throw EntityNotFoundException before any
        // summary rows are queried.
        var match = await GetAsync<Matches, MatchesResponseDto>(id);
        match.SummaryDatas = await Db.MatchSummaryDatas.Where(x => x.MatchId == id).OrderBy(x => x.PlayType).ProjectToType<MatchesResponseDtoSummaryData>().ToListAsync();
        return match;
    }

    public async Task<MatchesResponseDto> SelectMultyDatasAsync(Guid id)
    {
        var match = await GetAsync<Matches, MatchesResponseDto>(id);
        // Only MultyDatas is filled from its own table here; SummaryDatas keeps whatever the
        // mapping from the match produced.
        match.MultyDatas = await Db.MatchSummaryDataMulty.Where(x => x.MatchId == id).OrderBy(x => x.PlayType).ProjectToType<MatchSummaryDataMultyPageResponseDto>().ToListAsync();
        return match;
    }

    public Task<MatchesUpdateResponseDto> UpdateAsync(Guid id, MatchesUpdateRequestDto input) => UpdateAsync<Matches, MatchesUpdateResponseDto>(id, input);
}

public class MatchSummaryDatasAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchSummaryDatasAdminAppService
{
    /// <summary>
    /// SetAsync stages the row and SaveAsync commits it, so the response reflects the stored Result
    /// and Source.
    /// </summary>
    public async Task<MatchSummaryDatasUpdateResponseDto> UpdateAsync(Guid matchId, PlayType type, MatchSummaryDatasUpdateRequestDto input) =>
        await SaveAsync<MatchSummaryDatasUpdateResponseDto>(await SetAsync(matchId, type, input.Result, input.Source));

    /// <summary>
    /// Every entry is stamped SummarySource.OnlyAdmin, and all the upserts are committed by one
    /// SaveChangesAsync at the end; an empty list looks nothing up and changes nothing.
    /// </summary>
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

    /// <summary>
    /// Find-or-add by (MatchId, PlayType) without saving: an existing row is overwritten, otherwise
    /// a new row is added to the context, and the caller must save.
    /// </summary>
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

public class MatchSummaryDataMultyAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchSummaryDataMultyAppService
{
    public Task<PagedResultDto<MatchSummaryDataMultyPageResponseDto>> GetPageAsync(MatchSummaryDataMultyPageRequestDto input) =>
        PageAsync<MatchSummaryDataMultyPageResponseDto>(Db.MatchSummaryDataMulty.Where(x => input.MatchId == null || x.MatchId == input.MatchId).OrderBy(x => x.PlayType), input);
}

public class MatchEventsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IMatchEventsAdminAppService, IMatchEventsPublicAppService
{
    public async Task UpdateAsync(Guid matchId, MatchEventsUpdateDto input)
    {
        await GetAsync<Matches>(matchId);
        // Old events are removed and new ones added in the same unit of work, so the single
        // SaveChangesAsync below replaces the list in one commit; an empty Events list just clears
        // the match's events.
        Db.MatchEvents.RemoveRange(Db.MatchEvents.Where(x => x.MatchId == matchId));
        // Adapt copies each incoming event onto a new entity whose MatchId is already set.
        Db.MatchEvents.AddRange(input.Events.Select(e => e.Adapt(new MatchEvents { MatchId = matchId })));
        await Db.SaveChangesAsync();
    }

    /// <summary>
    /// There is no existence check here, so an unknown matchId yields an empty list.
    /// </summary>
    public Task<List<MatchEventsDto>> SelectAsync(Guid matchId) =>
        Db.MatchEvents.Where(x => x.MatchId == matchId).OrderBy(x => x.Minute).ProjectToType<MatchEventsDto>().ToListAsync();
}

public class CollectMatchesAppService(SportAnalyseDbContext db, ICurrentUser currentUser) : SportAnalyseAppService(db), ICollectMatchesAppService
{
    /// <summary>
    /// Nullable Value throws InvalidOperationException when no user id is present, so every member
    /// using UserId needs a signed-in user.
    /// </summary>
    private Guid UserId => currentUser.Id.Value;

    public async Task<CollectMatchesCreateResponseDto> InsertAsync(CollectMatchesCreateRequestDto input)
    {
        await GetAsync<Matches>(input.MatchId);
        // Collecting is idempotent: if this user already collected the match, the existing row is
        // returned and nothing is inserted.
        var collect = await Db.CollectMatches.FirstOrDefaultAsync(x => x.UserId == UserId && x.MatchId == input.MatchId);
        return collect?.Adapt<CollectMatchesCreateResponseDto>() ??
               await InsertAsync<CollectMatches, CollectMatchesCreateResponseDto>(new CollectMatches { UserId = UserId, MatchId = input.MatchId });
    }

    public async Task<CollectMatchesCreateResponseDto> DeleteAsync(Guid matchId)
    {
        // The exception carries the matchId, because the lookup is by user and match rather than
        // by the collect row's own id.
        var collect = await Db.CollectMatches.FirstOrDefaultAsync(x => x.UserId == UserId && x.MatchId == matchId)
                      ?? throw new EntityNotFoundException(typeof(CollectMatches), matchId);
        return await SaveAsync<CollectMatchesCreateResponseDto>(Db.CollectMatches.Remove(collect).Entity);
    }

    public Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(CollectMachesPageRequestDto input) =>
        PageAsync<MatchesPageResponseDto>(Db.Matches.Where(m => Db.CollectMatches.Any(c => c.UserId == UserId && c.MatchId == m.Id))
            .OrderByDescending(x => x.StartTime), input);
}
