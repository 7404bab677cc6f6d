/*
 * Maps the three record types to tables and sets their keys; the services' FindAsync calls must
 * pass key values in the order declared here.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.SolsaVo.Records;

namespace Zalvotia.Ics.SolsaVo.EntityFrameworkCore;

public class SolsaVoDbContext : DbContext
{
    public DbSet<DgzPilePipe> DgzPilePipes { get; set; }

    public DbSet<DgzOrderInfo> DgzOrderInfos { get; set; }

    public DbSet<DgzOrderDetail> DgzOrderDetails { get; set; }

    public SolsaVoDbContext(DbContextOptions<SolsaVoDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Keys are typed on the create forms, so none is generated.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DgzPilePipe>().HasKey(e => e.PilePipeID);
        modelBuilder.Entity<DgzPilePipe>().Property(e => e.PilePipeID).ValueGeneratedNever();
        modelBuilder.Entity<DgzOrderInfo>().HasKey(e => e.OrderID);
        modelBuilder.Entity<DgzOrderInfo>().Property(e => e.OrderID).ValueGeneratedNever();
        // Both parts come from the input, and only the pair must be unique, so one DetailID may
        // recur under different orders.
        modelBuilder.Entity<DgzOrderDetail>().HasKey(e => new { e.DetailID, e.OrderID });
    }
}
