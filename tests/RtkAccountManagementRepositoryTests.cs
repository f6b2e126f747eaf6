/*
 * Runs the repository against an in-memory SQLite database set up by an ABP test module. Start
 * seeds accounts by device number, and each test checks the binding results and the soft-delete
 * filter.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Iov.RtkAccount.Accounts;
using Zalvotia.Iov.RtkAccount.EntityFrameworkCore;

namespace Zalvotia.Iov.RtkAccount.Tests;

[DependsOn(typeof(RtkAccountDomainModule))]
public class RtkAccountTestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // An in-memory SQLite database lives only while its connection is open, so one opened
        // connection is shared by all contexts to keep the seeded rows.
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        context.Services.AddDbContext<RtkAccountDbContext>(options => options.UseSqlite(connection));
    }
}

public class RtkAccountManagementRepositoryTests
{
    private readonly IAbpApplicationWithInternalServiceProvider _app = AbpApplicationFactory.Create<RtkAccountTestModule>();

    [Fact]
    public async Task GetOrBindAsync_returns_the_bound_account_or_binds_a_free_one()
    {
        var repository = Start(false, "dev-1", null, "");

        // dev-1 is already bound, so its bind time stays default. dev-2 and dev-3 then claim the
        // null and empty accounts, leaving none for dev-4.
        Assert.Equal(default, (await repository.GetOrBindAsync("dev-1")).BindTime);
        await repository.GetOrBindAsync("dev-2");
        await repository.GetOrBindAsync("dev-3");
        Assert.Null(await repository.GetOrBindAsync("dev-4"));

        // A new scope gives a context with no tracked entities, so this reads the saved row back
        // from the database.
        Assert.NotEqual(default, (await NewDbContext().RtkAccountManagements.SingleAsync(x => x.DeviceNo == "dev-3")).BindTime);
        await _app.ShutdownAsync();
    }

    [Fact]
    public async Task GetOrBindAsync_skips_soft_deleted_accounts()
    {
        // Both seeded rows are soft-deleted, so the query filter hides the bound account and the
        // free one alike.
        Assert.Null(await Start(true, "dev-1", null).GetOrBindAsync("dev-1"));
    }

    private IRtkAccountManagementRepository Start(bool isDeleted, params string[] deviceNos)
    {
        _app.Initialize();
        var dbContext = NewDbContext();
        dbContext.Database.EnsureCreated();
        dbContext.AddRange(Array.ConvertAll(deviceNos, deviceNo =>
            new RtkAccountManagement(Guid.NewGuid(), null, null, 0, null, null, null, default, deviceNo, default, 0) { IsDeleted = isDeleted }));
        dbContext.SaveChanges();
        return _app.ServiceProvider.GetRequiredService<IRtkAccountManagementRepository>();
    }

    private RtkAccountDbContext NewDbContext() => _app.ServiceProvider.CreateScope().ServiceProvider.GetRequiredService<RtkAccountDbContext>();
}
