using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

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

    public Task<List<SectionConfigsTestResponseDto>> TestAsync(SectionConfigsTestRequestDto input)
    {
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
