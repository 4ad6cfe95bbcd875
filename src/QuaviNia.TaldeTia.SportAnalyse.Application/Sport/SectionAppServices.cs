/*
 * Manages sections and the per-section data around them: configs, multi-configs, season rounds and
 * result statistics. Plain CRUD goes through the base-class helpers, while the bulk IsCollect and
 * Level changes run as single set-based UPDATE statements. TestAsync scores each config against
 * the stored summary results of the section's matches inside one database query, whereas the
 * probability statistics load the matching summary rows and group, rank and page them in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SectionsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), ISectionsAdminAppService, ISectionsAppService, ISectionsPublicAppService
{
    /// <summary>
    /// A null SportId keeps every section; sorting by Name keeps pages stable.
    /// </summary>
    public Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input) =>
        PageAsync<SectionsPageResponseDto>(Db.Sections.Where(x => input.SportId == null || x.SportId == input.SportId).OrderBy(x => x.Name), input);

    public Task<SectionsCreateResponseDto> InsertAsync(SectionsCreateRequestDto input) => InsertAsync<Sections, SectionsCreateResponseDto>(input);

    public Task<SectionsCreateResponseDto> UpdateAsync(Guid id, SectionsUpdateRequestDto input) => UpdateAsync<Sections, SectionsCreateResponseDto>(id, input);

    public Task<SectionsDto> SelectAsync(Guid id) => GetAsync<Sections, SectionsDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<Sections>(id);

    /// <summary>
    /// ExecuteUpdateAsync issues one UPDATE for all ids in the list without loading or tracking
    /// entities, and Count is the affected-row count: three ids with one unknown give 2, and an
    /// empty Ids list gives 0.
    /// </summary>
    public async Task<SectionsUpdateIsCollectResponseDto> UpdateIsCollectAsync(SectionsUpdateIsCollectRequestDto input) => new()
    {
        Count = await Db.Sections.Where(x => input.Ids.Contains(x.Id)).ExecuteUpdateAsync(s => s.SetProperty(x => x.IsCollect, input.IsCollect))
    };

    public async Task<SectionsUpdateLevelResponseDto> UpdateLevelAsync(SectionsUpdateLevelRequestDto input) => new()
    {
        Count = await Db.Sections.Where(x => input.Ids.Contains(x.Id)).ExecuteUpdateAsync(s => s.SetProperty(x => x.Level, input.Level))
    };
}

public class SectionConfigsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), ISectionConfigsAdminAppService, ISectionConfigsPublicAppService
{
    public Task<PagedResultDto<SectionConfigsPageDto>> GetPageAsync(SectionConfigsPageRequestDto input) =>
        PageAsync<SectionConfigsPageDto>(Db.SectionConfigs.Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderBy(x => x.PlayType), input);

    public Task<SectionConfigsCreateResponseDto> InsertAsync(SectionConfigsCreateDto input) => InsertAsync<SectionConfigs, SectionConfigsCreateResponseDto>(input);

    public Task<SectionConfigsDto> SelectAsync(Guid id) => GetAsync<SectionConfigs, SectionConfigsDto>(id);

    public Task<List<SectionConfigsDto>> SelectAsync(SectionConfigBySectionRequestDto input) =>
        Db.SectionConfigs.Where(x => x.SectionId == input.SectionId).OrderBy(x => x.PlayType).ProjectToType<SectionConfigsDto>().ToListAsync();

    public Task DeleteAsync(Guid id) => DeleteAsync<SectionConfigs>(id);

    public Task<SectionConfigsCreateResponseDto> UpdateAsync(Guid id, SectionConfigsUpdateDto input) => UpdateAsync<SectionConfigs, SectionConfigsCreateResponseDto>(id, input);

    /// <summary>
    /// For each config of the section, Total counts the summary rows of its PlayType across the
    /// section's matches, and Hits counts those whose Result equals the config's Result: 10 such
    /// rows with 4 matching give Total 10 and Hits 4.
    /// </summary>
    public Task<List<SectionConfigsTestResponseDto>> TestAsync(SectionConfigsTestRequestDto input)
    {
        // Only a query is built here. It is inlined into the projection below as correlated
        // subqueries, so the whole result comes from one database query.
        var datas = Db.MatchSummaryDatas.Where(d => Db.Matches.Any(m => m.Id == d.MatchId && m.SectionId == input.SectionId));
        return Db.SectionConfigs.Where(x => x.SectionId == input.SectionId).OrderBy(x => x.PlayType).Select(x => new SectionConfigsTestResponseDto
        {
            Id = x.Id,
            PlayType = x.PlayType,
            Result = x.Result,
            Total = datas.Count(d => d.PlayType == x.PlayType),
            Hits = datas.Count(d => d.PlayType == x.PlayType && d.Result == x.Result)
        }).ToListAsync();
    }
}

public class SectionConfigMultyAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionConfigMultyAdminAppService
{
    public Task<PagedResultDto<SectionConfigMultyPageDto>> GetPageAsync(SectionConfigMultyPageRequestDto input) =>
        PageAsync<SectionConfigMultyPageDto>(Db.SectionConfigMulty.Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderBy(x => x.PlayType), input);

    /// <summary>
    /// The DTO mapped by the base helper is discarded; callers get only completion.
    /// </summary>
    public Task InsertAsync(SectionConfigMultyCreateDto input) => InsertAsync<SectionConfigMulty, SectionConfigMultyDto>(input);

    public Task<SectionConfigMultyDto> SelectAsync(Guid id) => GetAsync<SectionConfigMulty, SectionConfigMultyDto>(id);

    public Task<List<SectionConfigMultyDto>> SelectAsync(SectionConfigBySectionRequestDto input) =>
        Db.SectionConfigMulty.Where(x => x.SectionId == input.SectionId).OrderBy(x => x.PlayType).ProjectToType<SectionConfigMultyDto>().ToListAsync();

    public Task DeleteAsync(Guid id) => DeleteAsync<SectionConfigMulty>(id);

    public Task UpdateAsync(Guid id, SectionConfigMultyUpdateDto input) => UpdateAsync<SectionConfigMulty, SectionConfigMultyDto>(id, input);
}

public class SectionSeasonRoundsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionSeasonRoundsAdminAppService
{
    /// <summary>
    /// Latest season comes first, with rounds ascending within each: season 2 rounds 1, 2, 3
    /// precede season 1 rounds 1, 2, 3.
    /// </summary>
    public Task<PagedResultDto<SectionSeasonRoundsPageResponseDto>> GetPageAsync(SectionSeasonRoundsPageRequestDto input) =>
        PageAsync<SectionSeasonRoundsPageResponseDto>(Db.SectionSeasonRounds
            .Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderByDescending(x => x.Season).ThenBy(x => x.Round), input);

    public Task<SectionSeasonRoundsCreateResponseDto> InsertAsync(SectionSeasonRoundsCreateRequestDto input) =>
        InsertAsync<SectionSeasonRounds, SectionSeasonRoundsCreateResponseDto>(input);

    public Task<SectionSeasonRoundsCreateResponseDto> UpdateAsync(Guid id, SectionSeasonRoundsUpdateRequestDto input) =>
        UpdateAsync<SectionSeasonRounds, SectionSeasonRoundsCreateResponseDto>(id, input);

    public Task<SectionSeasonRoundsDto> SelectAsync(Guid id) => GetAsync<SectionSeasonRounds, SectionSeasonRoundsDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<SectionSeasonRounds>(id);
}

public class SectionProbabilityStatisticsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionProbabilityStatisticsAppService
{
    public async Task<PagedResultDto<SectionProbabilityStatisticsPageResponseDto>> GetPageAsync(SectionProbabilityStatisticsPageRequestDto input)
    {
        // Every filtered (SectionId, PlayType, Result) triple is fetched into memory, and grouping
        // and paging below run on that list, so the full filtered set is loaded whatever the page
        // size.
        var datas = await (from d in Db.MatchSummaryDatas
            join m in Db.Matches on d.MatchId equals m.Id
            where (input.SectionId == null || m.SectionId == input.SectionId) && (input.PlayType == null || d.PlayType == input.PlayType)
            select new { m.SectionId, d.PlayType, d.Result }).ToListAsync();
        // GroupBy(x => x) groups the anonymous-type values by equality of all three members, so
        // each item is one distinct result within a section and play type, sorted by section, then
        // play type, then most frequent result first.
        var items = datas.GroupBy(x => x).Select(g => new SectionProbabilityStatisticsPageResponseDto
        {
            SectionId = g.Key.SectionId,
            PlayType = g.Key.PlayType,
            Result = g.Key.Result,
            Count = g.Count(),
            Total = datas.Count(x => x.SectionId == g.Key.SectionId && x.PlayType == g.Key.PlayType)
        }).OrderBy(x => x.SectionId).ThenBy(x => x.PlayType).ThenByDescending(x => x.Count).ToList();
        // Count is how often that result occurred and Total is how many rows share its section and
        // play type, so 5 of 8 rows give 0.625. The double cast avoids integer division, and Total
        // is never below Count, which is at least 1.
        items.ForEach(x => x.Probability = (double)x.Count / x.Total);
        // TotalCount is the number of result groups, not raw rows, and the page is cut from the
        // sorted in-memory list.
        return new PagedResultDto<SectionProbabilityStatisticsPageResponseDto>(items.Count, items.Skip(input.SkipCount).Take(input.MaxResultCount).ToList());
    }
}
