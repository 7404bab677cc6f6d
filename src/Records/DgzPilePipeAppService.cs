/*
 * Reads and writes pile pipes through the shared base service with a plain long key; the edit
 * modal and the list endpoint call it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SolsaVo.EntityFrameworkCore;
using Zalvotia.Ics.SolsaVo.Records.Dtos;

namespace Zalvotia.Ics.SolsaVo.Records;

public interface IDgzPilePipeAppService
{
    Task<List<DgzPilePipeDto>> GetListAsync();

    Task<DgzPilePipeDto> GetAsync(long id);

    Task<DgzPilePipeDto> CreateAsync(CreateDgzPilePipeDto input);

    Task<DgzPilePipeDto> UpdateAsync(long id, UpdateDgzPilePipeDto input);
}

public class DgzPilePipeAppService
    : SolsaVoAppService<DgzPilePipe, DgzPilePipeDto, CreateDgzPilePipeDto, UpdateDgzPilePipeDto>,
      IDgzPilePipeAppService, ITransientDependency
{
    public DgzPilePipeAppService(SolsaVoDbContext dbContext, IMapper mapper)
        : base(dbContext, mapper)
    {
    }

    /// <summary>
    /// No filter: every pile pipe, sorted by PilePipeID, is loaded and mapped from one query.
    /// </summary>
    public Task<List<DgzPilePipeDto>> GetListAsync() => ListAsync(DbContext.DgzPilePipes.OrderBy(e => e.PilePipeID));

    public Task<DgzPilePipeDto> GetAsync(long id) => GetByKeyAsync(id);

    /// <summary>
    /// A missing id throws KeyNotFoundException; PilePipeID in input is ignored by the update
    /// mapping.
    /// </summary>
    public Task<DgzPilePipeDto> UpdateAsync(long id, UpdateDgzPilePipeDto input) => UpdateByKeyAsync(input, id);
}
