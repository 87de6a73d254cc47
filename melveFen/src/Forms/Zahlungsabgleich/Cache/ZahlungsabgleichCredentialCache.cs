using melveFen.Forms.Zahlungsabgleich.Caching;

namespace melveFen.Forms.Zahlungsabgleich.Cache;

/// <summary>
/// The modules' credentials by module key for the current run, so the vault is not read for every account; an entry
/// expires after the cache's window unread, a key already held keeps its value.
/// </summary>
internal sealed class ZahlungsabgleichCredentialCache : CacheBase<int, string>
{
}
