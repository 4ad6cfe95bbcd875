using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

public class SectionConfigMultyAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), ISectionConfigMultyAdminAppService
{
    public Task<PagedResultDto<SectionConfigMultyPageDto>> GetPageAsync(SectionConfigMultyPageRequestDto input) =>
        PageAsync<SectionConfigMultyPageDto>(Db.SectionConfigMulty.Where(x => input.SectionId == null || x.SectionId == input.SectionId).OrderBy(x => x.PlayType), input);

    public Task InsertAsync(SectionConfigMultyCreateDto input) => InsertAsync<SectionConfigMulty, SectionConfigMultyDto>(input);

    public Task<SectionConfigMultyDto> SelectAsync(Guid id) => GetAsync<SectionConfigMulty, SectionConfigMultyDto>(id);

    public Task<List<SectionConfigMultyDto>> SelectAsync(SectionConfigBySectionRequestDto input) =>
        Db.SectionConfigMulty.Where(x => x.SectionId == input.SectionId).OrderBy(x => x.PlayType).ProjectToType<SectionConfigMultyDto>().ToListAsync();

    public Task DeleteAsync(Guid id) => DeleteAsync<SectionConfigMulty>(id);

    public Task UpdateAsync(Guid id, SectionConfigMultyUpdateDto input) => UpdateAsync<SectionConfigMulty, SectionConfigMultyDto>(id, input);
}
