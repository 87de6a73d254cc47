using System.Collections.Generic;
using System.Linq;

using prireTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;

using CYLATRO.Ausgabe.Entities.Report;
using CYLATRO.Ausgabe.Repositories.Report;

namespace melveFen.Models.PropertyProxy.Auftrag
{
    /// <summary>
    ///     Collection of all attachments assigned to a sales order.
    /// </summary>
    public class AuftragAnhaenge : cylatroObjectList<AuftragAnhang>
    {
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="AuftragAnhaenge" /> class.
        /// </summary>
        /// <param name="proxyObject">
        ///     Optional parent sales order.
        /// </param>
        public AuftragAnhaenge(DispatchableAuftrag proxyObject)
        {
            // With no order the list stays empty, and nothing is read from the database.
            if (proxyObject is null)
                return;
            // The repository uses the shared connection factory, so the connection settings come
            // from DB rather than being passed in by the caller.
            SalesOrderAttachmentRepository
                attachmentRepository = new SalesOrderAttachmentRepository(
                    DB.ConnectionFactory);
            // FindAll loads every attachment record, and the match on the order key runs in memory
            // afterwards, so the cost grows with all attachments rather than with this order's
            // share.
            IEnumerable<SalesOrderAttachmentEntity> result = attachmentRepository
                .FindAll()
                .Where(att => att.SalesOrderInternalId
                              == proxyObject.BrowsePK);
            // Each match is wrapped one to one, so an order without attachments yields an empty
            // list rather than null.
            AddRange(result.Select(attachment => new AuftragAnhang(
                                       attachment)));
        }
    }
}
