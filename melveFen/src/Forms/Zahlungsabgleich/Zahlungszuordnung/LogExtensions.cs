using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// The lines that the matching writes to its log about an open item.
/// </summary>
internal static class LogExtensions
{
    /// <summary>The item and its open amount.</summary>
    public static string GetLogString(this IOffenerPosten posten)
    {
        return string.Format(ZahlungResources.LogExtensions_GetLogString_OffenerPosten___0____1_F2__, posten, posten.BetragOffen);
    }

    /// <summary>The incoming invoice and its open amount.</summary>
    public static string GetLogString(this IOffenerPostenEingangsrechnung posten)
    {
        return string.Format(ZahlungResources.LogExtensions_GetLogString_OffenerPostenEingangsrechnung___0____1_F2__, posten, posten.BetragOffen);
    }
}
