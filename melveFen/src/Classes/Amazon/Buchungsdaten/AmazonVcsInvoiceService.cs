/*
 * Two instances, built by Vcs and VcsLite, share all logic. They differ only in the table, column
 * and failure-marking SQL fragments that are pasted into the shared statements. Booking rows are
 * first imported without duplicates, and the newest shipping date per ship-from country is
 * recorded. Run, or one of the Process methods, then groups positions into documents. Verarbeite
 * either reuses an existing external document or creates one, and Abschliessen stamps its key onto
 * the positions. Every public method opens its own connection, and all progress messages leave
 * through the LogChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Buchungsdaten;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices;

namespace melveFen.Classes.Amazon.Buchungsdaten
{
    /// <summary>
    /// The booking data of one kind (the VCS positions of Amazon.tVcs or the VCS Lite ones of Amazon.tVcsLite) and the
    /// documents made from them. A document is the positions of an account with one identifier, the invoice number or else
    /// the transaction id (as the bookings lists group them); it becomes an external document of the Wawi
    /// (Rechnung.tExternerBeleg with a position per booking position and a transaction per Amazon order), whose key the
    /// positions then keep. A document whose order the Wawi does not hold fails, unless its errors are to be ignored.
    /// </summary>
    public class AmazonVcsInvoiceService : IAmazonVcsInvoiceService, IAmazonInvoiceCreationService
    {
        /// <summary>The error of a document whose Amazon order the Wawi does not hold (chosen; no file names a number).</summary>
        public const int FehlercodeAuftragFehlt = 61510;

        /// <summary>
        /// The table and key column names are interpolated straight into SQL text. Because the
        /// constructor is private, only the fixed strings of Vcs and VcsLite ever reach them.
        /// </summary>
        private readonly string _tabelle;
        private readonly string _schluessel;
        /// <summary>
        /// These four name the column or expression that Positionen aliases as Rechnungsnummer,
        /// Datum, Menge and Brutto, so the shared code reads both kinds alike.
        /// </summary>
        private readonly string _rechnungsnummer;
        private readonly string _datum;
        private readonly string _menge;
        private readonly string _brutto;
        /// <summary>
        /// This SET fragment marks rows failed. VCS sets a flag, while VCS Lite stamps the failure
        /// time.
        /// </summary>
        private readonly string _fehlgeschlagenSetzen;
        /// <summary>
        /// This is a WHERE predicate that is true for rows not marked failed.
        /// </summary>
        private readonly string _nichtFehlgeschlagen;
        /// <summary>
        /// This SET fragment clears the failure mark. For VCS the text equals the predicate,
        /// because "nFehlerhaft = 0" works both as a test and as an assignment. VCS Lite needs "=
        /// NULL" here, against "IS NULL" in the predicate.
        /// </summary>
        private readonly string _nichtMehrFehlgeschlagen;

        private AmazonVcsInvoiceService(string tabelle, string schluessel, string rechnungsnummer, string datum, string menge, string brutto,
            string fehlgeschlagenSetzen, string nichtFehlgeschlagen, string nichtMehrFehlgeschlagen)
        {
            _tabelle = tabelle;
            _schluessel = schluessel;
            _rechnungsnummer = rechnungsnummer;
            _datum = datum;
            _menge = menge;
            _brutto = brutto;
            _fehlgeschlagenSetzen = fehlgeschlagenSetzen;
            _nichtFehlgeschlagen = nichtFehlgeschlagen;
            _nichtMehrFehlgeschlagen = nichtMehrFehlgeschlagen;
        }

        /// <summary>The VCS positions (Amazon.tVcs): item, shipping and gift wrap gross on each.</summary>
        public static AmazonVcsInvoiceService Vcs() => new AmazonVcsInvoiceService("Amazon.tVcs", "kVcs", "VatInvoiceNumber", "ShipmentDate", "Quantity",
            "fTaxInclusivePrice + fShippingTaxInclusivePrice + fGiftwrapTaxInclusivePrice", "nFehlerhaft = 1", "nFehlerhaft = 0", "nFehlerhaft = 0");

        /// <summary>The VCS Lite positions (Amazon.tVcsLite): item, shipping and gift wrap gross with their promotions on each.</summary>
        public static AmazonVcsInvoiceService VcsLite() => new AmazonVcsInvoiceService("Amazon.tVcsLite", "kVcsLite", "InvoiceNumber", "ShippingDate", "QuantityPurchased",
            "ItemVatInclAmount + ItemPromoVatInclAmount + ShippingVatInclAmount + ShippingPromoVatInclAmount + GiftWrapVatInclAmount + GiftPromoVatInclAmount",
            "dFehlgeschlagenUtc = SYSUTCDATETIME()", "dFehlgeschlagenUtc IS NULL", "dFehlgeschlagenUtc = NULL");

        /// <summary>
        /// Log raises this event for every message. With no subscriber the messages are dropped.
        /// </summary>
        public event EventHandler<AmazonLogChangedEventArgs> LogChanged;

        /// <summary>
        /// This returns the same instance, since the class implements the creation interface
        /// itself.
        /// </summary>
        public IAmazonInvoiceCreationService CreationService => this;

        /// <summary>
        /// The statement names Amazon.tVcs directly, so this overload writes there whichever
        /// instance it is called on.
        /// </summary>
        public void ImportInvoices(List<AmazonVcsImportEntity> entities, AmazonUserKey amazonUserKey)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            foreach (var entity in entities)
            {
                // IF NOT EXISTS on kUser and kMessageId makes a repeated import of a message do
                // nothing. Each entity is its own statement, so a failure partway keeps the rows
                // inserted before it. Empty dates become NULL through Datum, and the document type
                // comes from TransactionType.
                connection.ExecuteNonQuery(@"IF NOT EXISTS (SELECT 1 FROM Amazon.tVcs WHERE tVcs.kUser = @kUser AND tVcs.kMessageId = @kMessageId)
INSERT INTO Amazon.tVcs (kUser, kMessageId, OrderID, OrderDate, ShipmentDate, TransactionType, TransactionID, SKU, ASIN, Quantity,
    fTaxInclusivePrice, fTaxExclusivePrice, fShippingTaxInclusivePrice, fShippingTaxExclusivePrice, fGiftwrapTaxInclusivePrice,
    fGiftwrapTaxExclusivePrice, TaxRate, Currency, OURPRICETaxInclusiveSellingPrice, OURPRICETaxAmount, OURPRICETaxExclusiveSellingPrice,
    OURPRICETaxInclusivePromoAmount, OURPRICETaxAmountPromo, OURPRICETaxExclusivePromoAmount, SHIPPINGTaxInclusiveSellingPrice,
    SHIPPINGTaxAmount, SHIPPINGTaxExclusiveSellingPrice, SHIPPINGTaxInclusivePromoAmount, SHIPPINGTaxAmountPromo,
    SHIPPINGTaxExclusivePromoAmount, GIFTWRAPTaxInclusiveSellingPrice, GIFTWRAPTaxAmount, GIFTWRAPTaxExclusiveSellingPrice,
    GIFTWRAPTaxInclusivePromoAmount, GIFTWRAPTaxAmountPromo, GIFTWRAPTaxExclusivePromoAmount, ConvertedTaxAmount, ShipFromCountry,
    ShipToCountry, VatInvoiceNumber, OriginalVatInvoiceNumber, InvoiceUrl, nBuchungsdatenDocumenttyp)
VALUES (@kUser, @kMessageId, @OrderID, @OrderDate, @ShipmentDate, @TransactionType, @TransactionID, @SKU, @ASIN, @Quantity,
    @TaxInclusivePrice, @TaxExclusivePrice, @ShippingTaxInclusivePrice, @ShippingTaxExclusivePrice, @GiftwrapTaxInclusivePrice,
    @GiftwrapTaxExclusivePrice, @TaxRate, @Currency, @OURPRICETaxInclusiveSellingPrice, @OURPRICETaxAmount, @OURPRICETaxExclusiveSellingPrice,
    @OURPRICETaxInclusivePromoAmount, @OURPRICETaxAmountPromo, @OURPRICETaxExclusivePromoAmount, @SHIPPINGTaxInclusiveSellingPrice,
    @SHIPPINGTaxAmount, @SHIPPINGTaxExclusiveSellingPrice, @SHIPPINGTaxInclusivePromoAmount, @SHIPPINGTaxAmountPromo,
    @SHIPPINGTaxExclusivePromoAmount, @GIFTWRAPTaxInclusiveSellingPrice, @GIFTWRAPTaxAmount, @GIFTWRAPTaxExclusiveSellingPrice,
    @GIFTWRAPTaxInclusivePromoAmount, @GIFTWRAPTaxAmountPromo, @GIFTWRAPTaxExclusivePromoAmount, @ConvertedTaxAmount, @ShipFromCountry,
    @ShipToCountry, @VatInvoiceNumber, @OriginalVatInvoiceNumber, @InvoiceUrl, @Dokumenttyp)", new
                {
                    kUser = amazonUserKey.kUser, kMessageId = entity.MessageIdId, entity.OrderID, OrderDate = Datum(entity.OrderDate),
                    ShipmentDate = Datum(entity.ShipmentDate), entity.TransactionType, entity.TransactionID, entity.SKU, entity.ASIN, entity.Quantity,
                    entity.TaxInclusivePrice, entity.TaxExclusivePrice, entity.ShippingTaxInclusivePrice, entity.ShippingTaxExclusivePrice,
                    entity.GiftwrapTaxInclusivePrice, entity.GiftwrapTaxExclusivePrice, entity.TaxRate, entity.Currency,
                    entity.OURPRICETaxInclusiveSellingPrice, entity.OURPRICETaxAmount, entity.OURPRICETaxExclusiveSellingPrice,
                    entity.OURPRICETaxInclusivePromoAmount, entity.OURPRICETaxAmountPromo, entity.OURPRICETaxExclusivePromoAmount,
                    entity.SHIPPINGTaxInclusiveSellingPrice, entity.SHIPPINGTaxAmount, entity.SHIPPINGTaxExclusiveSellingPrice,
                    entity.SHIPPINGTaxInclusivePromoAmount, entity.SHIPPINGTaxAmountPromo, entity.SHIPPINGTaxExclusivePromoAmount,
                    entity.GIFTWRAPTaxInclusiveSellingPrice, entity.GIFTWRAPTaxAmount, entity.GIFTWRAPTaxExclusiveSellingPrice,
                    entity.GIFTWRAPTaxInclusivePromoAmount, entity.GIFTWRAPTaxAmountPromo, entity.GIFTWRAPTaxExclusivePromoAmount,
                    entity.ConvertedTaxAmount, entity.ShipFromCountry, entity.ShipToCountry, entity.VatInvoiceNumber,
                    entity.OriginalVatInvoiceNumber, entity.InvoiceUrl, Dokumenttyp = (int)Dokumenttyp(entity.TransactionType)
                });
            }
        }

        /// <summary>The VCS Lite columns, named as the positions' properties.</summary>
        private static readonly string[] LiteSpalten = typeof(AmazonVcsLiteImportEntity).GetProperties().Select(property => property.Name).ToArray();

        /// <summary>
        /// Column names and values are taken from the entity's properties by reflection, so a
        /// property added to AmazonVcsLiteImportEntity becomes a column here.
        /// </summary>
        public void ImportInvoices(List<AmazonVcsLiteImportEntity> entities, AmazonUserKey amazonUserKey)
        {
            // The statement is built once. Columns and parameters both come from LiteSpalten in
            // the same order, so the nth column gets the nth parameter. The duplicate check treats
            // NULL and an empty string as equal: a stored row with OrderItemID NULL blocks an
            // incoming row whose OrderItemID is empty.
            string sql = @"IF NOT EXISTS (SELECT 1 FROM Amazon.tVcsLite WHERE tVcsLite.kUser = @kUser AND tVcsLite.TransactionID = @TransactionID
    AND ISNULL(tVcsLite.OrderItemID, '') = ISNULL(@OrderItemID, '') AND ISNULL(tVcsLite.TransactionType, '') = ISNULL(@TransactionType, ''))
INSERT INTO Amazon.tVcsLite (kUser, nBuchungsdatenDocumenttyp, " + string.Join(", ", LiteSpalten) + @")
VALUES (@kUser, @Dokumenttyp, " + string.Join(", ", LiteSpalten.Select(spalte => "@" + spalte)) + ")";
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            foreach (var entity in entities)
            {
                // Property values become parameters named like their columns. A DateTime passes
                // through Datum, so DateTime.MinValue is written as NULL.
                var parameter = typeof(AmazonVcsLiteImportEntity).GetProperties().ToDictionary(property => property.Name, property =>
                    property.GetValue(entity) is DateTime datum ? Datum(datum) : property.GetValue(entity));
                parameter["kUser"] = amazonUserKey.kUser;
                parameter["Dokumenttyp"] = (int)Dokumenttyp(entity.TransactionType);
                connection.ExecuteNonQuery(sql, new Dapper.DynamicParameters(parameter));
            }
        }

        /// <summary>
        /// Re-queues failed positions of the given transactions so that Run picks them up again.
        /// </summary>
        public void ResetFailedInvoices(AmazonUserKey amazonUserKey, IEnumerable<string> transactionIds)
        {
            // Null and empty ids are dropped and duplicates are removed. An empty result returns
            // before any connection is opened.
            var ids = transactionIds.Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
            if (ids.Count == 0)
            {
                return;
            }

            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // Only rows that have no document and are currently marked failed are touched. The
            // failure mark, error code, text and severity are cleared, while nFehlgeschlagenAnzahl
            // keeps its count.
            connection.ExecuteNonQuery($@"UPDATE {_tabelle} SET {_nichtMehrFehlgeschlagen}, nFehlercode = 0, cFehler = NULL, nSchweregrad = 0
WHERE kUser = @kUser AND kExternerBeleg IS NULL AND NOT ({_nichtFehlgeschlagen}) AND TransactionID IN @TransactionIds",
                new { kUser = amazonUserKey.kUser, TransactionIds = ids });
        }

        /// <summary>
        /// The VCS overload passes every entity. The VCS Lite overload below leaves out entities
        /// whose shipping date is DateTime.MinValue.
        /// </summary>
        public void UpdateDateInBestelldatumLand(List<AmazonVcsImportEntity> entities, AmazonUserKey amazonUserKey) =>
            BestelldatumLand(entities.Select(entity => (entity.ShipFromCountry, entity.ShipmentDate)), amazonUserKey);

        public void UpdateDateInBestelldatumLand(List<AmazonVcsLiteImportEntity> entities, AmazonUserKey amazonUserKey) =>
            BestelldatumLand(entities.Where(entity => entity.ShippingDate > DateTime.MinValue).Select(entity => (entity.ShipFromCountry, entity.ShippingDate)), amazonUserKey);

        /// <summary>
        /// Runs one MERGE per ship-from country, with a null country grouped as an empty string.
        /// The date sent is the newest in the group. An existing row is updated only when that date
        /// is later than the stored one, so the stored date never moves back.
        /// </summary>
        private static void BestelldatumLand(IEnumerable<(string Land, DateTime Datum)> daten, AmazonUserKey amazonUserKey)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            foreach (var land in daten.GroupBy(datum => datum.Land ?? string.Empty))
            {
                connection.ExecuteNonQuery(@"MERGE Amazon.tBestelldatumLand AS Ziel
USING (SELECT @kUser AS kUser, @cShipFromCountry AS cShipFromCountry, @dVcsDatum AS dVcsDatum) AS Quelle
ON Ziel.kUser = Quelle.kUser AND Ziel.cShipFromCountry = Quelle.cShipFromCountry
WHEN MATCHED AND Ziel.dVcsDatum < Quelle.dVcsDatum THEN UPDATE SET dVcsDatum = Quelle.dVcsDatum
WHEN NOT MATCHED THEN INSERT (kUser, cShipFromCountry, dVcsDatum) VALUES (Quelle.kUser, Quelle.cShipFromCountry, Quelle.dVcsDatum);",
                    new { kUser = amazonUserKey.kUser, cShipFromCountry = land.Key, dVcsDatum = land.Max(datum => datum.Datum) });
            }
        }

        /// <summary>
        /// The waiting positions whose Amazon order the Wawi invoiced itself need no document of their own: they are marked
        /// processed with the error code.
        /// </summary>
        public void SetProcessedWithErrorCode(AmazonUserKey amazonUserKey, int errorCode)
        {
            // Both kinds use this with the caller's error code. An unprocessed position without a
            // document is matched by OrderID to a Wawi order that has an invoice in
            // tAuftragRechnung. The processed stamp then keeps it out of Run, while kExternerBeleg
            // stays NULL.
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            connection.ExecuteNonQuery($@"UPDATE {_tabelle} SET dVerarbeitetUtc = SYSUTCDATETIME(), nFehlercode = @nFehlercode
WHERE kUser = @kUser AND dVerarbeitetUtc IS NULL AND kExternerBeleg IS NULL
    AND EXISTS (SELECT 1 FROM Verkauf.tAuftrag JOIN Verkauf.tAuftragRechnung ON tAuftragRechnung.kAuftrag = tAuftrag.kAuftrag
                WHERE tAuftrag.cExterneAuftragsnummer = {_tabelle}.OrderID)",
                new { kUser = amazonUserKey.kUser, nFehlercode = errorCode });
        }

        /// <summary>
        /// Always works on Amazon.tVcs. An unprocessed VCS position that has a VCS Lite row with
        /// the same user and TransactionID is stamped processed without a document, so Run on the
        /// VCS instance skips it.
        /// </summary>
        public void SetProcessingStatus(AmazonUserKey amazonUserKey)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            connection.ExecuteNonQuery(@"UPDATE Amazon.tVcs SET dVerarbeitetUtc = SYSUTCDATETIME()
WHERE tVcs.kUser = @kUser AND tVcs.dVerarbeitetUtc IS NULL AND tVcs.kExternerBeleg IS NULL
    AND EXISTS (SELECT 1 FROM Amazon.tVcsLite WHERE tVcsLite.kUser = tVcs.kUser AND tVcsLite.TransactionID = tVcs.TransactionID)",
                new { kUser = amazonUserKey.kUser });
        }

        /// <summary>
        /// Runs without cancellation, using CancellationToken.None.
        /// </summary>
        public void Run(AmazonUserKey amazonUserKey) => Run(amazonUserKey, System.Threading.CancellationToken.None);

        public void Run(AmazonUserKey amazonUserKey, System.Threading.CancellationToken cancellationToken)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // A position waits when it has no processed date, no document, is not flagged for
            // manual handling and is not marked failed. A failed position stays out until
            // ResetFailedInvoices clears it.
            var wartend = Positionen(connection, $"kUser = @kUser AND dVerarbeitetUtc IS NULL AND kExternerBeleg IS NULL AND nManuellVerarbeiten = 0 AND {_nichtFehlgeschlagen}",
                new { kUser = amazonUserKey.kUser });
            Log(AmazonLoglevel.Information, $"{wartend.Count} Positionen warten auf ihren Beleg.");
            // Groups by the invoice number, or by the transaction id when the invoice number is
            // empty. For example, positions with invoice "" and transaction "T1" form group "T1".
            // Positions with invoice "R5" form one group whatever their transactions are.
            foreach (var beleg in wartend.GroupBy(position => string.IsNullOrEmpty(position.Rechnungsnummer) ? position.TransactionID : position.Rechnungsnummer))
            {
                // Cancellation is checked only between documents, so a document already started is
                // finished.
                cancellationToken.ThrowIfCancellationRequested();
                // The document type of a group is read from its first position. Errors are not
                // ignored, so a missing Wawi order marks the group failed.
                Verarbeite(connection, amazonUserKey, beleg.ToList(), (AmazonDocumentType)beleg.First().nBuchungsdatenDocumenttyp, false);
            }
        }

        /// <summary>
        /// All four Process methods select positions by invoice number or TransactionID together
        /// with the document type, and let the caller ignore missing orders.
        /// </summary>
        public int ProcessInvoices(AmazonUserKey amazonUserKey, AmazonInvoiceNumber invoiceNumber, bool ignoriereFehler) =>
            Verarbeite(amazonUserKey, $"{_rechnungsnummer} = @Wert", invoiceNumber.Value, AmazonDocumentType.Invoice, ignoriereFehler);

        public int ProcessInvoices(AmazonUserKey amazonUserKey, AmazonTransaktionId transaktionId, bool ignoriereFehler) =>
            Verarbeite(amazonUserKey, "TransactionID = @Wert", transaktionId.Value, AmazonDocumentType.Invoice, ignoriereFehler);

        public int ProcessInvoiceCorrections(AmazonUserKey amazonUserKey, AmazonInvoiceNumber invoiceNumber, bool ignoriereFehler) =>
            Verarbeite(amazonUserKey, $"{_rechnungsnummer} = @Wert", invoiceNumber.Value, AmazonDocumentType.CreditNote, ignoriereFehler);

        public int ProcessInvoiceCorrections(AmazonUserKey amazonUserKey, AmazonTransaktionId transaktionId, bool ignoriereFehler) =>
            Verarbeite(amazonUserKey, "TransactionID = @Wert", transaktionId.Value, AmazonDocumentType.CreditNote, ignoriereFehler);

        /// <summary>SHIPMENT is an invoice; every other transaction type a credit note.</summary>
        public static AmazonDocumentType Dokumenttyp(string transactionType) =>
            string.Equals(transactionType, "SHIPMENT", StringComparison.OrdinalIgnoreCase) ? AmazonDocumentType.Invoice : AmazonDocumentType.CreditNote;

        private int Verarbeite(AmazonUserKey amazonUserKey, string bedingung, string wert, AmazonDocumentType typ, bool ignoriereFehler)
        {
            using var connection = DbConnectionManager.Current.GetDatabaseConnection();
            // Unlike Run, this does not filter on processed, document or failure status. Positions
            // that were already processed therefore lead back to their existing document through
            // the lookup in Verarbeite.
            var positionen = Positionen(connection, $"kUser = @kUser AND {bedingung} AND nBuchungsdatenDocumenttyp = @Typ",
                new { kUser = amazonUserKey.kUser, Wert = wert, Typ = (int)typ });
            // Returns 0 when nothing matches, the same value a failed document returns.
            if (positionen.Count == 0)
            {
                Log(AmazonLoglevel.Warning, $"Zu {wert} gibt es keine Positionen.");
                return 0;
            }

            return Verarbeite(connection, amazonUserKey, positionen, typ, ignoriereFehler);
        }

        /// <summary>The document of the positions: its key, that of an earlier one, or 0 where it failed.</summary>
        private int Verarbeite(IDatabaseConnection connection, AmazonUserKey amazonUserKey, List<Position> positionen, AmazonDocumentType typ, bool ignoriereFehler)
        {
            // Both callers pass a non-empty list: groups from Run have at least one member, and
            // the other caller checks Count first. The first position supplies the number, the
            // currency and the order id used in log messages.
            var erste = positionen.First();
            // Only the first position's number is used. When selecting by TransactionID, positions
            // with different invoice numbers still end up under this one.
            string nummer = string.IsNullOrEmpty(erste.Rechnungsnummer) ? erste.TransactionID : erste.Rechnungsnummer;
            var schluessel = positionen.Select(position => position.kPosition).ToList();

            // A key already set on any position is used first. Failing that, a document with the
            // same number for the same account is looked up. Either way, a found document gets all
            // the positions attached and is returned, and no second one is created.
            int vorhanden = positionen.Select(position => position.kExternerBeleg ?? 0).FirstOrDefault(key => key > 0);
            if (vorhanden == 0)
            {
                vorhanden = connection.ExecuteScalar<int>(
                    "SELECT TOP(1) kExternerBeleg FROM Rechnung.tExternerBeleg WHERE cBelegnummer = @cBelegnummer AND kPfUser = @kUser",
                    new { cBelegnummer = nummer, kUser = amazonUserKey.kUser });
            }

            if (vorhanden > 0)
            {
                Log(AmazonLoglevel.Warning, $"[{erste.OrderID}] Beleg {nummer} ist bereits vorhanden ({vorhanden}).");
                Abschliessen(connection, schluessel, vorhanden);
                return vorhanden;
            }

            // These are the distinct non-empty order ids. Each becomes one transaction row of the
            // document.
            var auftraege = positionen.Select(position => position.OrderID).Where(id => !string.IsNullOrEmpty(id)).Distinct().ToList();
            // Counts how many of the ids exist as external order numbers in the Wawi. For example,
            // with orders A and B but only A in the Wawi, 1 < 2 and the document fails. With no
            // order ids at all, 0 < 0 lets the document through.
            if (!ignoriereFehler && connection.ExecuteScalar<int>("SELECT COUNT(DISTINCT cExterneAuftragsnummer) FROM Verkauf.tAuftrag WHERE cExterneAuftragsnummer IN @Auftraege",
                    new { Auftraege = auftraege }) < auftraege.Count)
            {
                string fehler = $"[{erste.OrderID}] Der Auftrag ist in der Wawi nicht vorhanden. Beleg {nummer} wird nicht erstellt.";
                Log(AmazonLoglevel.Warning, fehler);
                // Every position of the document is marked failed with the fixed error code, the
                // message, severity 2 and an incremented failure count. This keeps them out of Run
                // until they are reset.
                connection.ExecuteNonQuery($@"UPDATE {_tabelle} SET {_fehlgeschlagenSetzen}, nFehlercode = @nFehlercode, cFehler = @cFehler, nSchweregrad = 2,
    nFehlgeschlagenAnzahl = nFehlgeschlagenAnzahl + 1 WHERE {_schluessel} IN @Schluessel",
                    new { nFehlercode = FehlercodeAuftragFehlt, cFehler = fehler, Schluessel = schluessel });
                return 0;
            }

            // Assigned inside the transaction callback and read afterwards, so it holds the new
            // key once ExecuteTransaction returns.
            int beleg = 0;
            // The header, its position rows, its transaction rows and the marking of the booking
            // positions all run inside one ExecuteTransaction call.
            connection.ExecuteTransaction(() =>
            {
                // The document date is the earliest position date, or the current UTC time when no
                // position has a date. The gross total is the sum over all positions, and the
                // currency is the first position's. Platform, firm and account come from the
                // pf_user row of the account, and SCOPE_IDENTITY returns the new key in the same
                // batch.
                beleg = connection.ExecuteScalar<int>(@"INSERT INTO Rechnung.tExternerBeleg (dBelegdatumUtc, cBelegnummer, fSummeBrutto, cWaehrungIso, kPlattform, kFirma, nFehlercode, kPfUser)
SELECT @dBelegdatumUtc, @cBelegnummer, @fSummeBrutto, @cWaehrungIso, pf_user.nPlattform, pf_user.kFirma, 0, pf_user.kUser
FROM dbo.pf_user WHERE pf_user.kUser = @kUser;
SELECT CAST(SCOPE_IDENTITY() AS INT);", new
                {
                    dBelegdatumUtc = positionen.Select(position => position.Datum).Where(datum => datum.HasValue).DefaultIfEmpty(DateTime.UtcNow).Min(),
                    cBelegnummer = nummer,
                    fSummeBrutto = positionen.Sum(position => position.Brutto),
                    cWaehrungIso = erste.Currency,
                    kUser = amazonUserKey.kUser
                });
                // One document position is written per booking position, with the SKU as both
                // article number and name.
                foreach (var position in positionen)
                {
                    connection.ExecuteNonQuery(@"INSERT INTO Rechnung.tExternerBelegPosition (kExternerBeleg, cArtNr, cName, fAnzahl, fSummeBrutto)
VALUES (@kExternerBeleg, @cArtNr, @cName, @fAnzahl, @fSummeBrutto)",
                        new { kExternerBeleg = beleg, cArtNr = position.SKU, cName = position.SKU, fAnzahl = position.Menge, fSummeBrutto = position.Brutto });
                }

                // One transaction row is written per distinct Amazon order of the document.
                foreach (var auftrag in auftraege)
                {
                    connection.ExecuteNonQuery("INSERT INTO Rechnung.tExternerBelegTransaktion (kExternerBeleg, cExterneAuftragsnummer) VALUES (@kExternerBeleg, @cExterneAuftragsnummer)",
                        new { kExternerBeleg = beleg, cExterneAuftragsnummer = auftrag });
                }

                // The booking positions receive the new key inside the same transaction call as
                // the document itself.
                Abschliessen(connection, schluessel, beleg);
            });

            // The log names a credit note or an invoice according to the type passed in, not the
            // type stored on the positions.
            Log(AmazonLoglevel.Information, $"[{erste.OrderID}] {(typ == AmazonDocumentType.CreditNote ? "Rechnungskorrektur" : "Rechnung")} {nummer} erstellt.");
            return beleg;
        }

        private void Abschliessen(IDatabaseConnection connection, List<long> schluessel, int beleg)
        {
            // Used both for a new and for an already existing document. It sets the key and the
            // processed time, and clears the failure mark, error fields and the manual flag, so
            // the positions leave both Run and the failed list.
            connection.ExecuteNonQuery($@"UPDATE {_tabelle} SET kExternerBeleg = @kExternerBeleg, dVerarbeitetUtc = SYSUTCDATETIME(), {_nichtMehrFehlgeschlagen},
    nFehlercode = 0, cFehler = NULL, nSchweregrad = 0, nManuellVerarbeiten = 0 WHERE {_schluessel} IN @Schluessel",
                new { kExternerBeleg = beleg, Schluessel = schluessel });
        }

        /// <summary>
        /// Maps the kind-specific columns onto the common Position shape. The key is cast to BIGINT
        /// so both tables fit a long, and a NULL quantity becomes 0. The condition is pasted in as
        /// SQL text, while its values arrive through the parameter object.
        /// </summary>
        private List<Position> Positionen(IDatabaseConnection connection, string bedingung, object parameter) =>
            connection.Query<Position>($@"SELECT CAST({_schluessel} AS BIGINT) AS kPosition, OrderID, {_datum} AS Datum, TransactionID,
    {_rechnungsnummer} AS Rechnungsnummer, SKU, CAST(ISNULL({_menge}, 0) AS DECIMAL(18,4)) AS Menge, {_brutto} AS Brutto, Currency,
    kExternerBeleg, nBuchungsdatenDocumenttyp
FROM {_tabelle} WHERE {bedingung}", parameter).ToList();

        /// <summary>
        /// All messages of this class go out through LogChanged, with the instance as sender.
        /// </summary>
        private void Log(AmazonLoglevel level, string message) => LogChanged?.Invoke(this, new AmazonLogChangedEventArgs(level, message));

        /// <summary>A date Amazon leaves empty is stored as none.</summary>
        private static DateTime? Datum(DateTime datum) => datum > DateTime.MinValue ? datum : null;

        /// <summary>
        /// This is one booking position as Positionen reads it. Datum and kExternerBeleg are
        /// nullable because their columns may be NULL.
        /// </summary>
        private class Position
        {
            public long kPosition { get; set; }

            public string OrderID { get; set; }

            public DateTime? Datum { get; set; }

            public string TransactionID { get; set; }

            public string Rechnungsnummer { get; set; }

            public string SKU { get; set; }

            public decimal Menge { get; set; }

            public decimal Brutto { get; set; }

            public string Currency { get; set; }

            public int? kExternerBeleg { get; set; }

            public int nBuchungsdatenDocumenttyp { get; set; }
        }
    }
}
