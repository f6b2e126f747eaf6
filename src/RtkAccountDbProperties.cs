/*
 * Database naming for this module: the connection string name, which is shared with the settings
 * group, plus the table prefix and schema.
 */
using Zalvotia.Iov.RtkAccount.Settings;

namespace Zalvotia.Iov.RtkAccount;

public static class RtkAccountDbProperties
{
    public const string ConnectionStringName = RtkAccountSettings.GroupName;

    public static string DbTablePrefix { get; set; } = "Iov";

    public static string DbSchema { get; set; } = null;
}
