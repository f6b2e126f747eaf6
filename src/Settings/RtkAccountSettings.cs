/*
 * Setting group name, which RtkAccountDbProperties also reuses as the connection string name.
 */
namespace Zalvotia.Iov.RtkAccount.Settings;

public static class RtkAccountSettings
{
    public const string GroupName = "RtkAccount";
}
