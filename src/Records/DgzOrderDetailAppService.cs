/*
 * Reads and writes order line items through the shared base service; the key class's two parts are
 * passed as DetailID then OrderID, the order the DbContext declares.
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

public interface IDgzOrderDetailAppService
{
    Task<List<DgzOrderDetailDto>> GetListAsync(long orderId, string pileLength);

    Task<DgzOrderDetailDto> GetAsync(DgzOrderDetailKey id);

    Task<DgzOrderDetailDto> CreateAsync(CreateDgzOrderDetailDto input);

    Task<DgzOrderDetailDto> UpdateAsync(DgzOrderDetailKey id, UpdateDgzOrderDetailDto input);
}

public class DgzOrderDetailAppService
    : SolsaVoAppService<DgzOrderDetail, DgzOrderDetailDto, CreateDgzOrderDetailDto, UpdateDgzOrderDetailDto>,
      IDgzOrderDetailAppService, ITransientDependency
{
    public DgzOrderDetailAppService(SolsaVoDbContext dbContext, IMapper mapper)
        : base(dbContext, mapper)
    {
    }

    /// <summary>
    /// The line items of one order, filtered by pile length.
    /// </summary>
    public Task<List<DgzOrderDetailDto>> GetListAsync(long orderId, string pileLength)
    {
        // A null or empty pileLength skips the length filter; otherwise the match is by substring,
        // so "15" keeps "15m". Rows come back sorted by DetailID.
        return ListAsync(DbContext.DgzOrderDetails
            .Where(e => e.OrderID == orderId)
            .WhereIf(!pileLength.IsNullOrEmpty(), e => e.PileLength.Contains(pileLength))
            .OrderBy(e => e.DetailID));
    }

    /// <summary>
    /// Swapping the two key parts would look up a different row, or none.
    /// </summary>
    public Task<DgzOrderDetailDto> GetAsync(DgzOrderDetailKey id) => GetByKeyAsync(id.DetailID, id.OrderID);

    /// <summary>
    /// Only non-key fields change; a missing key throws KeyNotFoundException.
    /// </summary>
    public Task<DgzOrderDetailDto> UpdateAsync(DgzOrderDetailKey id, UpdateDgzOrderDetailDto input) => UpdateByKeyAsync(input, id.DetailID, id.OrderID);
}
