using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SectionSeasonRoundsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionSeasonRoundsAdminAppService
{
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
