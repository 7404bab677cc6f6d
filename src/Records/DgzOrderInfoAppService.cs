/*
 * Reads and writes orders through the shared base service, which does the mapping and saving; the
 * key class carries only OrderID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SolsaVo.EntityFrameworkCore;
using Zalvotia.Ics.SolsaVo.Records.Dtos;

namespace Zalvotia.Ics.SolsaVo.Records;

public interface IDgzOrderInfoAppService
{
    Task<List<DgzOrderInfoDto>> GetListAsync(string orderNo);

    Task<DgzOrderInfoDto> GetAsync(DgzOrderInfoKey id);

    Task<DgzOrderInfoDto> CreateAsync(CreateDgzOrderInfoDto input);

    Task<DgzOrderInfoDto> UpdateAsync(DgzOrderInfoKey id, UpdateDgzOrderInfoDto input);
}

public class DgzOrderInfoAppService
    : SolsaVoAppService<DgzOrderInfo, DgzOrderInfoDto, CreateDgzOrderInfoDto, UpdateDgzOrderInfoDto>,
      IDgzOrderInfoAppService, ITransientDependency
{
    public DgzOrderInfoAppService(SolsaVoDbContext dbContext, IMapper mapper)
        : base(dbContext, mapper)
    {
    }

    public Task<List<DgzOrderInfoDto>> GetListAsync(string orderNo)
    {
        // A null or empty orderNo lists every order; otherwise the match is by substring, so "B"
        // finds "B-200". Rows come back sorted by OrderID.
        return ListAsync(DbContext.DgzOrderInfos
            .WhereIf(!orderNo.IsNullOrEmpty(), e => e.OrderNo.Contains(orderNo))
            .OrderBy(e => e.OrderID));
    }

    /// <summary>
    /// An unknown OrderID throws KeyNotFoundException.
    /// </summary>
    public Task<DgzOrderInfoDto> GetAsync(DgzOrderInfoKey id) => GetByKeyAsync(id.OrderID);

    /// <summary>
    /// The update mapping ignores OrderID, so input.OrderID cannot move the record; the key comes
    /// only from id.
    /// </summary>
    public Task<DgzOrderInfoDto> UpdateAsync(DgzOrderInfoKey id, UpdateDgzOrderInfoDto input) => UpdateByKeyAsync(input, id.OrderID);
}
