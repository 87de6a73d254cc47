/*
 * Post-update task that runs FbaRetoureInvoiceCorrectionService only when IsKorrekturErforderlich
 * finds rows that need correction.
 */
using System;
using CYLATRO.Database;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using Microsoft.Data.SqlClient;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AmazonFbaRetoureGutschriftKorrektur : IPostVersionedUpdateTask
    {
        /// <inheritdoc />
        public int Sort => 3;
        /// <inheritdoc />
        public Version StartVersion => new Version(1, 4, 27, 2);

        private bool IsKorrekturErforderlich(SqlConnection conn)
        {
            // Counts AFN return positions joined to archived returns by order id and SKU whose
            // quantity is positive and amount nonzero, and which have no matching credit position.
            var count = conn.ExecuteScalar<int>(@"SELECT COUNT(*)
                FROM dbo.pf_amazon_retourpos rp (NOLOCK)
                INNER JOIN archiv.tFba_Retoure r (NOLOCK) ON r.cOrderId = rp.cOrderId AND r.SKU = rp.cSellerSKU
                LEFT JOIN archiv.tFba_Gutschriftposition p (NOLOCK) ON r.kUser = p.kUser AND r.cOrderId = p.cAmazonOrderItemId AND r.SKU = p.cSellerSKU
                WHERE rp.cFulfillmentId = 'AFN' AND r.Menge > 0 AND r.Betrag <> 0 AND p.kFbaGutschriftposition IS NULL
                ");
            return count > 0;
        }

        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            var dbConn = DbConnectionManager.Current.GetDbConnection();
            // With a count of zero, the task ends without creating the service.
            if (!IsKorrekturErforderlich(dbConn))
            {
                return;
            }

            // The service receives the same connection, progress reporter and message framework.
            var korrektur = new FbaRetoureInvoiceCorrectionService(dbConn, updateProgress, meldungsFramework);
            korrektur.Run();
        }
    }
}
