/*
 * Repairs Amazon return positions stored with quantity 0. For each one, Run queries the archived
 * FBA returns for the same user, order id and SKU that no credit position matches, takes the first
 * row, and copies its quantity and per-item amount onto the position. A position in status
 * Erhalten with no completed counterpart under another fulfillment id is also reset to credit
 * status Keine and status Angekommen. Each changed position is saved on its own.
 */
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using melveFen.Classes.Marktplatzverwaltung.Amazon;
using System.ComponentModel.DataAnnotations.Schema;
// ReSharper disable once RedundantUsingDirective
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class AmazonFbaRetoureFixMenge : IPostVersionedUpdateTask
    {
        /// <inheritdoc />
        public int Sort => 0;
        /// <inheritdoc />
        public Version StartVersion => new Version(1, 5, 11, 0);
        /// <inheritdoc />
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // The list is materialized so it can be searched for counterparts while its items
                // are changed and saved, and counterparts are sought only among these
                // zero-quantity positions.
                var positions = cylatroPf_amazon_retourposList.FindByMenge(0).ToList();
                foreach (var position in positions)
                {
                    // A counterpart has the same user, order id and SKU compared
                    // case-insensitively, a different fulfillment id, and status Abgeschlossen.
                    var otherPosition = positions.FirstOrDefault(item => (item.kUser == position.kUser &&
                        item.cOrderId.Equals(position.cOrderId, StringComparison.InvariantCultureIgnoreCase) &&
                        item.cSellerSKU.Equals(position.cSellerSKU, StringComparison.InvariantCultureIgnoreCase) &&
                        !item.cFulfillmentId.Equals(position.cFulfillmentId, StringComparison.InvariantCultureIgnoreCase) &&
                        item.nStatus == cylatroPf_amazon_retourposBase.Status.Abgeschlossen));

                    var data = QueryFbaReturn(dbConnection, position).FirstOrDefault();
                    // For example, a row with Menge 2 and AmountPerItem 9.5 sets nMenge 2 and
                    // fAmountPerItem 9.5, while no row or a Menge of 0 leaves the position
                    // unchanged and unsaved.
                    if (data != null && data.Menge > 0)
                    {
                        position.nMenge = data.Menge;
                        position.fAmountPerItem = data.AmountPerItem;

                        // If a completed counterpart exists or the status is not Erhalten, only
                        // the quantity and amount are updated.
                        if (position.nStatus == cylatroPf_amazon_retourposBase.Status.Erhalten && otherPosition == null)
                        {
                            position.nGutschriftStatus = cylatroPf_amazon_retourposBase.GutschriftStatus.Keine;
                            position.nStatus = cylatroPf_amazon_retourposBase.Status.Angekommen;
                        }
                        position.Save();
                    }
                }
            }
        }

        private class FbaReturnResult
        {
            [Column("kUser")]
            public int UserId { get; set; }
            [Column("kAmazonBestellung")]
            public int AmazonBestellungId { get; set; }
            [Column("cOrderId")]
            public string OrderId { get; set; }
            [Column("SKU")]
            public string Sku { get; set; }
            [Column("Menge")]
            public int Menge { get; set; }
            [Column("AmountPerItem")]
            public double AmountPerItem { get; set; }
        }

        /// <summary>
        /// The LEFT JOIN with IS NULL keeps only return rows that have no matching credit position,
        /// and the rows come ordered by kAmazonBestellung, so Run uses the lowest one.
        /// </summary>
        private IEnumerable<FbaReturnResult> QueryFbaReturn(IDatabaseConnection dbConnection, cylatroPf_amazon_retourpos position)
        {
            return dbConnection.Query<FbaReturnResult>(@"SELECT r.kUser, r.kAmazonBestellung, r.cOrderId, r.SKU, r.Menge, r.AmountPerItem
                FROM archiv.tFba_Retoure r (NOLOCK)
                LEFT JOIN archiv.tFba_Gutschriftposition p (NOLOCK) ON r.kUser = p.kUser AND r.cOrderId = p.cAmazonOrderItemId AND r.SKU = p.cSellerSKU
                WHERE r.kUser = @userId AND r.cOrderId = @orderId AND r.SKU = @sku AND p.kFbaGutschriftposition IS NULL
                ORDER BY r.kAmazonBestellung", new SqlParameter("@orderId", position.cOrderId), new SqlParameter("@sku", position.cSellerSKU), new SqlParameter("@userId", position.kUser));
        }
    }
}
