using System.Collections.Generic;
using System.Xml.Linq;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// What the sync core asks of the Wawi (the first commit's Classes/Sync/SyncCoreService); only the members its callers
/// in the build name.
/// </summary>
public interface ISyncCoreService
{
    /// <summary>Creates the Wawi's orders of the shop's orders; the shop's order XML, where there is one, goes into the log of an order that fails.</summary>
    void CreateBestellungShop(List<int> inetBestellungIds, int shopId, bool istAbgleich, DbeSLogger logger, XElement xElement = null);
}
