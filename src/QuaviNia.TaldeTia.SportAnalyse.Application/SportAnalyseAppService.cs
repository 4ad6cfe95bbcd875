/*
 * Base class for the app services. It holds the shared DbContext and supplies generic page, get,
 * insert, update and delete helpers that map between entities and DTOs with Mapster. The write
 * helpers commit through SaveAsync, which saves every pending change in the context before
 * mapping, so the DTO reflects the saved state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.TaldeTia.SportAnalyse;

public abstract class SportAnalyseAppService(SportAnalyseDbContext db) : IApplicationService
{
    protected SportAnalyseDbContext Db { get; } = db;

    protected async Task<PagedResultDto<TDto>> PageAsync<TDto>(IQueryable query, PagedResultRequestDto input)
    {
        var items = query.ProjectToType<TDto>();
        // Runs two queries, a count of the whole query and the Skip/Take page: SkipCount 20 with
        // MaxResultCount 10 returns rows 21 to 30.
        return new PagedResultDto<TDto>(await items.CountAsync(), await items.Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync());
    }

    protected async Task<TEntity> GetAsync<TEntity>(Guid id) where TEntity : Entity =>
        await Db.FindAsync<TEntity>(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

    protected async Task<TDto> GetAsync<TEntity, TDto>(Guid id) where TEntity : Entity => (await GetAsync<TEntity>(id)).Adapt<TDto>();

    protected Task<TDto> InsertAsync<TEntity, TDto>(object input) where TEntity : Entity => SaveAsync<TDto>(Db.Add(input.Adapt<TEntity>()).Entity);

    /// <summary>
    /// The runtime input type selects the Mapster mapping onto the tracked entity, whose changes
    /// the save then writes.
    /// </summary>
    protected async Task<TDto> UpdateAsync<TEntity, TDto>(Guid id, object input) where TEntity : Entity =>
        await SaveAsync<TDto>(input.Adapt(await GetAsync<TEntity>(id), input.GetType(), typeof(TEntity)));

    protected async Task DeleteAsync<TEntity>(Guid id) where TEntity : Entity
    {
        Db.Remove(await GetAsync<TEntity>(id));
        await Db.SaveChangesAsync();
    }

    protected async Task<TDto> SaveAsync<TDto>(object entity)
    {
        await Db.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }
}
