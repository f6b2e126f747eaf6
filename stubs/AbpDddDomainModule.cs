// Stand-in for Volo.Abp.Ddd.Domain, not served here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Domain;

public class AbpDddDomainModule : AbpModule
{

}
