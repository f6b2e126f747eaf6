/*
 * Setting provider that ABP discovers. Define registers nothing, so the module has no settings.
 */
using Volo.Abp.Settings;

namespace Zalvotia.Iov.RtkAccount.Settings;

public class RtkAccountSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
