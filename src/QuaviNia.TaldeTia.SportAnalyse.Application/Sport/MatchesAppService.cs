using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class MatchesAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), IMatchesAdminAppService, IMatchesAppService, IMatchesPublicAppService
{
    public Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input) =>
        PageAsync<MatchesPageResponseDto>(Db.Matches.Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderByDescending(x => x.StartTime), input);

    public async Task<MatchesResponseDto> SelectAsync(Guid id)
    {
        var match = await GetAsync<Matches, MatchesResponseDto>(id);
        match.SummaryDatas = await Db.MatchSummaryDatas.Where(x => x.MatchId == id).OrderBy(x => x.PlayType).ProjectToType<MatchesResponseDtoSummaryData>().ToListAsync();
        return match;
    }

    public async Task<MatchesResponseDto> SelectMultyDatasAsync(Guid id)
    {
        var match = await GetAsync<Matches, MatchesResponseDto>(id);
        match.MultyDatas = await Db.MatchSummaryDataMulty.Where(x => x.MatchId == id).OrderBy(x => x.PlayType).ProjectToType<MatchSummaryDataMultyPageResponseDto>().ToListAsync();
        return match;
    }

    public Task<MatchesUpdateResponseDto> UpdateAsync(Guid id, MatchesUpdateRequestDto input) => UpdateAsync<Matches, MatchesUpdateResponseDto>(id, input);
}
