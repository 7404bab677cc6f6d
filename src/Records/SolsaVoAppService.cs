/*
 * Shared base of the record services: subclasses build queries and pass key values, and this class
 * loads, maps and saves through one DbContext instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.SolsaVo.EntityFrameworkCore;

namespace Zalvotia.Ics.SolsaVo.Records;

/// <summary>
/// List, get, create and update of one kind of record through the DbContext and AutoMapper.
/// Get or update of a key that does not exist throws KeyNotFoundException.
/// </summary>
public abstract class SolsaVoAppService<TEntity, TDto, TCreateDto, TUpdateDto>
    where TEntity : class
{
    protected SolsaVoDbContext DbContext { get; }

    protected IMapper Mapper { get; }

    protected SolsaVoAppService(SolsaVoDbContext dbContext, IMapper mapper)
    {
        DbContext = dbContext;
        Mapper = mapper;
    }

    public async Task<TDto> CreateAsync(TCreateDto input)
    {
        // Add marks the new entity for insert; a key that already exists makes SaveChangesAsync
        // fail.
        var entity = Mapper.Map<TEntity>(input);
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return Mapper.Map<TDto>(entity);
    }

    /// <summary>
    /// The query runs once in the database; mapping happens in memory on the loaded rows.
    /// </summary>
    protected async Task<List<TDto>> ListAsync(IQueryable<TEntity> query)
    {
        return Mapper.Map<List<TDto>>(await query.ToListAsync());
    }

    protected async Task<TDto> GetByKeyAsync(params object[] key)
    {
        return Mapper.Map<TDto>(await FindAsync(key));
    }

    protected async Task<TDto> UpdateByKeyAsync(TUpdateDto input, params object[] key)
    {
        // FindAsync returns a tracked entity, so mapping onto it in place lets SaveChangesAsync
        // write the changed columns; every mapped input member overwrites, defaults included.
        var entity = await FindAsync(key);
        Mapper.Map(input, entity);
        await DbContext.SaveChangesAsync();
        return Mapper.Map<TDto>(entity);
    }

    private async Task<TEntity> FindAsync(object[] key)
    {
        // Key values must follow the HasKey order; a miss reads, for example, "No DgzOrderDetail
        // with key 1, 2."
        return await DbContext.FindAsync<TEntity>(key)
            ?? throw new KeyNotFoundException($"No {typeof(TEntity).Name} with key {string.Join(", ", key)}.");
    }
}
