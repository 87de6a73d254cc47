/*
 * Creates order-cost entities from the fee rows the gateway finds, either for a single transaction
 * on demand or for a whole list at once. Both paths open a batch on the injected connection and
 * pass that batch to the gateway query. They convert the rows with CreateFee and write the
 * entities through the same batch.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Verkauf;
using GebuehrAuftragskostenzuordnungGateway_Fee = melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services.GebührAuftragskostenzuordnungGateway.Fee;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services
{
    internal class GebührAuftragskostenzuordnungService
    {
        private readonly IDatabaseConnection _connection;
        private readonly GebührAuftragskostenzuordnungGateway _gateway = new GebührAuftragskostenzuordnungGateway();

        public GebührAuftragskostenzuordnungService(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Uses the query time as both the calculation and the creation time, with cost type 8. A
        /// null row, which means no fee was found, maps to null.
        /// </summary>
        private static AuftragkostenEntity CreateFee(GebuehrAuftragskostenzuordnungGateway_Fee fee)
        {
            if (fee != null)
            {
                return new AuftragkostenEntity
                {
                    AuftragId = fee.OrderId,
                    BerechnungsdatumUtc = fee.Timestamp,
                    ErstelltUtc = fee.Timestamp,
                    Kostentyp = 8,
                    Summe = fee.Amount,
                    Beschreibung = fee.Description,
                    ZahlungsabgleichUmsatzId = fee.ZahlungsabgleichUmsatzId
                };
            }
            return null;
        }

        /// <summary>
        /// Tries to find a fee transaction for the transaction and creates a new order cost out of it.
        /// Returns true if a order cost was created.
        /// </summary>
        public bool TryCreateGebühr(IZahlungsabgleichUmsatz transaction, out int kZahlungsabgleichUmsatzGebuehr)
        {
            // The out value has to be assigned before the early return, and 0 then means no fee
            // was found.
            kZahlungsabgleichUmsatzGebuehr = 0;
            using (var batch = _connection.BeginBatch())
            {
                var feeEntity = CreateFee(_gateway.GetFeeByTransaction(batch, transaction));
                if (feeEntity == null)
                {
                    return false;
                }
                // The entity's id is nullable, so it falls back to 0 when empty.
                kZahlungsabgleichUmsatzGebuehr = feeEntity.ZahlungsabgleichUmsatzId ?? 0;
                batch.Create(new[] { feeEntity });
                return true;
            }
        }

        public void Run(IList<IZahlungsabgleichUmsatz> transactions)
        {
            // Only debiting transactions are queried, and the SQL additionally filters on the
            // booking type. An empty filtered list returns before any batch is opened.
            var feeTransactions = transactions.Where(transaction => transaction.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Debiting).ToList();
            if (!feeTransactions.Any())
            {
                return;
            }
            using (var batch = _connection.BeginBatch())
            {
                // Fees from every chunk are collected first and then written in a single Create
                // call.
                var fees = _gateway.GetFeesPairsByFeeTransaction(batch, feeTransactions).Select(CreateFee).ToList();
                batch.Create(fees);
            }
        }
    }
}
