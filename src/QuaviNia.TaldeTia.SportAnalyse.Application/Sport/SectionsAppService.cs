using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SectionsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), ISectionsAdminAppService, ISectionsAppService, ISectionsPublicAppService
{
    public Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input) =>
        PageAsync<SectionsPageResponseDto>(Db.Sections.Where(x => input.SportId == null || x.SportId == input.SportId).OrderBy(x => x.Name), input);

    public Task<SectionsCreateResponseDto> InsertAsync(SectionsCreateRequestDto input) => InsertAsync<Sections, SectionsCreateResponseDto>(input);

    public Task<SectionsCreateResponseDto> UpdateAsync(Guid id, SectionsUpdateRequestDto input) => UpdateAsync<Sections, SectionsCreateResponseDto>(id, input);

    public Task<SectionsDto> SelectAsync(Guid id) => GetAsync<Sections, SectionsDto>(id);

    public Task DeleteAsync(Guid id) => DeleteAsync<Sections>(id);

    public async Task<SectionsUpdateIsCollectResponseDto> UpdateIsCollectAsync(SectionsUpdateIsCollectRequestDto input) => new()
    {
        Count = await Db.Sections.Where(x => input.Ids.Contains(x.Id)).ExecuteUpdateAsync(s => s.SetProperty(x => x.IsCollect, input.IsCollect))
    };

    public async Task<SectionsUpdateLevelResponseDto> UpdateLevelAsync(SectionsUpdateLevelRequestDto input) => new()
    {
        Count = await Db.Sections.Where(x => input.Ids.Contains(x.Id)).ExecuteUpdateAsync(s => s.SetProperty(x => x.Level, input.Level))
    };
}
