/*
 * Names the source windows and Wawi views used by the connector, and defines an asynchronous sync
 * session that can be tried and stopped with optional cancellation.
 */
namespace melveFen.Classes.CppConnector;

using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Wawi.CoreConnector;
using System.Threading;
using System.Threading.Tasks;

public enum SourceWindow
{
    Einkauf,
    Versand,
    Marktplatz,
    Mahnwesen,
    Verkauf,
    Retouren,
    ZahlungsabgleichUmsatzzuordnung,
    Kundenverwaltung
}

public enum WawiViews
{
    Versand,
    Verkauf,
    Marktplaetze,
    ZahlungsAbgleich,
    Retouren,
    Statistik,
    Lager,
    ArtikelVerwaltung,
    KundenVerwaltung,
    Dashboard,
    Beschaffung,
    EbayLeecher,
    /// <summary>
    /// The explicit 13 skips 12, so EbayLeecher stays 11 and ShopAbgleich becomes 14.
    /// </summary>
    Production = 13,
    ShopAbgleich
}

public interface ISyncSessionService
{
    /// <summary>
    /// Returns false when no session could be started; info is passed through to the
    /// implementation.
    /// </summary>
    Task<bool> TryStartSessionAsync(string info, CancellationToken cancellationToken = default);
    Task StopSessionAsync(CancellationToken cancellationToken = default);
}
