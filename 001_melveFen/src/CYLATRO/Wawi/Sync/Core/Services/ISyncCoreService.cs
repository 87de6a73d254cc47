using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// What the sync core asks of the Wawi (the first commit's Classes/Sync/SyncCoreService); only the members its callers
/// in the build name, and the POS members that the POS sync core (a host program in no file) calls.
/// </summary>
public interface ISyncCoreService
{
    /// <summary>Creates the Wawi's orders of the shop's orders; the shop's order XML, where there is one, goes into the log of an order that fails.</summary>
    void CreateBestellungShop(List<int> inetBestellungIds, int shopId, bool istAbgleich, DbeSLogger logger, XElement xElement = null);

    /// <summary>Checks the POS licence of the till's shop; throws when the licences do not reach to the shop.</summary>
    void CheckLicenseAndThrow(int shopId, IDbConnection connection, PosLogger logger);

    /// <summary>Cancels the Wawi's order of the till's order number in the shop.</summary>
    PosBestellungResult CancelPosAuftrag(string orderNumber, int shopId, IDbConnection connection, PosLogger poslogger);

    /// <summary>Books the till's payments of the order on the Wawi's order <paramref name="auftragKey"/>, then creates and puts out its invoice as the till asks.</summary>
    PosBestellungResult PayWawiAuftrag(OrderEntity orderEntity, int shopId, int auftragKey, PosLogger logger, int shopSubShopId, CYLATRO.Database.IDatabaseConnection connection);
}
