/*
 * Declares an ABP module with no configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Iov.RtkAccount;

public class RtkAccountDomainSharedModule : AbpModule
{

}
