/*
 * ABP domain-layer module, which loads the DDD domain module and the shared module first.
 */
using Volo.Abp.Domain;
using Volo.Abp.Modularity;

namespace Zalvotia.Iov.RtkAccount;

[DependsOn(
    typeof(AbpDddDomainModule),
    typeof(RtkAccountDomainSharedModule)
)]
public class RtkAccountDomainModule : AbpModule
{

}
