// Stand-in for Volo.Abp.Settings, not served here.
namespace Volo.Abp.Settings;

public interface ISettingDefinitionContext
{

}

public abstract class SettingDefinitionProvider
{
    public abstract void Define(ISettingDefinitionContext context);
}
