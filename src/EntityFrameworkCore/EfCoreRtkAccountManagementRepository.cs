/*
 * Finds the account bound to a device number, or else claims an unbound one by writing the device
 * number and local bind time and saving at once.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Iov.RtkAccount.Accounts;

namespace Zalvotia.Iov.RtkAccount.EntityFrameworkCore;

public class EfCoreRtkAccountManagementRepository(RtkAccountDbContext dbContext) : IRtkAccountManagementRepository, ITransientDependency
{
    public async Task<RtkAccountManagement> GetOrBindAsync(string deviceNo)
    {
        var account = await dbContext.RtkAccountManagements.FirstOrDefaultAsync(x => x.DeviceNo == deviceNo)
            ?? await dbContext.RtkAccountManagements.FirstOrDefaultAsync(x => string.IsNullOrEmpty(x.DeviceNo));
        // An account already bound to this device skips the save, and when no free account exists,
        // null is returned.
        if (account != null && account.DeviceNo != deviceNo)
        {
            account.DeviceNo = deviceNo;
            account.BindTime = DateTime.Now;
            await dbContext.SaveChangesAsync();
        }
        return account;
    }
}
