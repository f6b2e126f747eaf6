/*
 * Repository contract for RtkAccountManagement records keyed by Guid, plus an async lookup that
 * takes a device number.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Iov.RtkAccount.Accounts;

public interface IRtkAccountManagementRepository : IRepository<RtkAccountManagement, Guid>
{
    Task<RtkAccountManagement> GetOrBindAsync(string deviceNo);
}
