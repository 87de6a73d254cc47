/*
 * Reads the version string from dbo.tversion and returns it as major.minor.build followed by
 * ".0000", using a separate parse path for strings that start with "0".
 */
using System;
using CYLATRO.Database;
using Version = System.Version;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

internal class CallWawiVersion
{
    [Obsolete]
    public string? GetCurrentWawiVersion()
    {
        using var connection = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true);
        return GetCurrentWawiVersion(connection);
    }

    public string? GetCurrentWawiVersion(IDatabaseConnection connection)
    {
        var version = FormatWawiVersion(
            connection.ExecuteScalar<string>("SELECT cVersion FROM dbo.tversion"));
        return $"{version.Major}.{version.Minor}.{version.Build}.0000";
    }

    private static Version FormatAncientWawiVersion(string cWawiVersion)
    {
        var build = int.Parse(cWawiVersion.Replace(",", string.Empty).Replace(".", string.Empty)) % 10000;
        var version = new Version(0, 9, build);

        return version;
    }

    private static Version FormatWawiVersion(string cWawiVersion)
    {
        return cWawiVersion.StartsWith("0") ? FormatAncientWawiVersion(cWawiVersion) : new Version(cWawiVersion);
    }
}
