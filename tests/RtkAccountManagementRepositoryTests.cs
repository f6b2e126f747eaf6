using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;
using Zalvotia.Iov.RtkAccount.Accounts;
using Zalvotia.Iov.RtkAccount.EntityFrameworkCore;

namespace Zalvotia.Iov.RtkAccount.Tests;

public class RtkAccountManagementRepositoryTests
{
    [Fact]
    public async Task GetOrBindAsync_returns_the_bound_account_else_binds_a_free_one_and_skips_soft_deleted_ones()
    {
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var app = await AbpApplicationFactory.CreateAsync<RtkAccountDomainModule>(options =>
            options.Services.AddDbContext<RtkAccountDbContext>(builder => builder.UseSqlite(connection)));
        await app.InitializeAsync();
        var bound = Account("dev-1");
        using (var scope = app.ServiceProvider.CreateScope())
        {
            var dbContext = scope.ServiceProvider.GetRequiredService<RtkAccountDbContext>();
            await dbContext.Database.EnsureCreatedAsync();
            dbContext.RtkAccountManagements.AddRange(bound, Account(null), Account(""), Account(null, true), Account("dev-5", true));
            await dbContext.SaveChangesAsync();
        }
        var repository = app.ServiceProvider.GetRequiredService<IRtkAccountManagementRepository>();

        var first = await repository.GetOrBindAsync("dev-1");
        Assert.Equal((bound.Id, DateTime.MinValue), (first.Id, first.BindTime));
        var second = await repository.GetOrBindAsync("dev-2");
        Assert.NotEqual(second.Id, (await repository.GetOrBindAsync("dev-3")).Id);
        Assert.Null(await repository.GetOrBindAsync("dev-4"));
        Assert.Null(await repository.GetOrBindAsync("dev-5"));

        using (var scope = app.ServiceProvider.CreateScope())
        {
            var accounts = scope.ServiceProvider.GetRequiredService<RtkAccountDbContext>().RtkAccountManagements;
            var saved = await accounts.FindAsync(second.Id);
            Assert.Equal("dev-2", saved.DeviceNo);
            Assert.NotEqual(DateTime.MinValue, saved.BindTime);
            Assert.Equal("IovRtkAccountManagements", accounts.EntityType.GetTableName());
        }
        await app.ShutdownAsync();
    }

    private static RtkAccountManagement Account(string deviceNo, bool isDeleted = false) =>
        new(Guid.NewGuid(), "qx", "caster", 2101, "mount", "user", "pass", DateTime.MaxValue, deviceNo, DateTime.MinValue, 1) { IsDeleted = isDeleted };
}
