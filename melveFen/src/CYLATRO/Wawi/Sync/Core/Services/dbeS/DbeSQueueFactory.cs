/*
 * Each public method turns its inputs into a DbeSContext through CreateContext and hands that
 * context, with any given entities or customer ids, to the matching queue. CreateContext is the
 * single check on the shop: a null shop, or one whose kShop is 0 or below, throws
 * InvalidOperationException, so no queue is built for it. The complete sync builds its shop from
 * the bare id, so the same check applies to that id.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Entities.AuftragLöschen;
using CYLATRO.Wawi.Sync.Core.Domain.dbeS.Calls.Kunde;
using CYLATRO.Wawi.Sync.Core.Logging;
using Microsoft.Data.SqlClient;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// Builds the queues of the shop sync for a shop; a shop that the Wawi does not hold throws.
/// </summary>
public static class DbeSQueueFactory
{
    public static DbeSAufträgeManuellLoeschenQueue CreateAufträgeManuellLoeschenQueue(SqlConnection connection, DbeSLogger logger, drameTor shop, List<DbeSAuftragLoeschenEntity> entities)
    {
        return new DbeSAufträgeManuellLoeschenQueue(CreateContext(connection, logger, shop), entities);
    }

    public static DbeSKundenAktivierenQueue CreateKundenAktivierenQueue(SqlConnection connection, DbeSLogger logger, drameTor shop, List<DbeSKundeAktivierenEntity> entities)
    {
        return new DbeSKundenAktivierenQueue(CreateContext(connection, logger, shop), entities);
    }

    public static DbeSKundenLoeschenQueue CreateKundenLoeschenQueue(SqlConnection connection, DbeSLogger logger, drameTor shop, List<int> inetKundeIds)
    {
        return new DbeSKundenLoeschenQueue(CreateContext(connection, logger, shop), inetKundeIds);
    }

    /// <summary>The complete sync of the shop.</summary>
    public static DbeSQueue CreateAbgleichQueue(SqlConnection connection, DbeSLogger logger, int shopId)
    {
        // The shop made from shopId goes through the same kShop check in CreateContext, so a
        // shopId of 0 fails here rather than inside the queue.
        return new DbeSAbgleichQueue(CreateContext(connection, logger, new drameTor(shopId)));
    }

    private static DbeSContext CreateContext(SqlConnection connection, DbeSLogger logger, drameTor shop)
    {
        // Both a missing shop and a non-positive key count as a shop the Wawi does not hold. For
        // example, kShop 0 throws, while kShop 1 reaches the context.
        if (shop == null || shop.kShop <= 0)
        {
            throw new InvalidOperationException("Der Shop ist in der Wawi nicht vorhanden.");
        }

        return new DbeSContext(connection, logger, shop);
    }
}
