/*
 * An EF Core context that exposes RTK accounts and maps them to a prefixed table in the configured
 * schema.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Iov.RtkAccount.Accounts;

namespace Zalvotia.Iov.RtkAccount.EntityFrameworkCore;

public class RtkAccountDbContext(DbContextOptions<RtkAccountDbContext> options) : DbContext(options)
{
    public DbSet<RtkAccountManagement> RtkAccountManagements { get; set; }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        // The query filter hides soft-deleted rows from queries on this set, including both
        // lookups in the repository.
        builder.Entity<RtkAccountManagement>().HasQueryFilter(x => !x.IsDeleted)
            .ToTable(RtkAccountDbProperties.DbTablePrefix + "RtkAccountManagements", RtkAccountDbProperties.DbSchema);
    }
}
