/*
 * Turns pending Amazon VCS rows of one user into Wawi invoices and credit notes. Run picks the
 * source table by VcsTyp: dbo.pf_amazon_vcs for Vcs and Amazon.tVcsSelfInvoice for VcsLite. Each
 * source is split into SHIPMENT rows and all other rows, with the number of orders capped by
 * limits from GlobalOptions. Shipment rows go through VCSProcessShippingData, which converts each
 * order/shipment/invoice-number subgroup through IVcsRechnungImportService. Other rows go through
 * VCSProcessRefundData, which has VCSRefundCreator build credit notes. Both then move rows to
 * history or mark them failed, and VcsLite results are also put into the upload queue, all on the
 * one connection passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories;
using CYLATRO.Database.Repositories.Amazon;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.RechnungImport;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.RechnungImport.VCS;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using prireTec.Amazon;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using prireTec.DbaLayer.Amazon;
using lanvaFen.Logging;

namespace melveFen.Classes.Amazon.VCS3
{
    /// <summary>
    /// Holds the user, type, logger and connection for one run; Run is its only public method and
    /// drives everything else.
    /// </summary>
    public class AmazonEasyVCSService
    {
        private readonly miroDex _user;
        private readonly VcsTyp _type;
        private readonly LoggerVCSSelfInvoice _logger;
        private readonly IDatabaseConnection _connection;
        /// <summary>
        /// Used only by refund processing, to delete credit notes by number before and, on failure,
        /// after creation.
        /// </summary>
        private readonly VCSDeleter _vcsDeleter;
        /// <summary>
        /// Written to only on VcsLite paths, for invoices and credit notes that still have to be
        /// uploaded.
        /// </summary>
        private readonly VcsUploadDataQueueRepository _vcsUploadDataQueueRepository;
        /// <summary>
        /// Matches invoice numbers such as AB-123-2021-7: two or three capital letters, a number, a
        /// year from 2010 to 2099 and another number. Only Vcs numbers that do not match this are
        /// checked against existing Wawi invoices before conversion.
        /// </summary>
        private readonly Regex _rechnungsRegex = new Regex(@"^[A-Z]{2,3}-[0-9]+-20[1-9][0-9]-[0-9]+$");

        /// <summary>
        /// The deleter and the queue repository are built on the same connection the caller passes
        /// in, so every query of a run uses that one connection.
        /// </summary>
        public AmazonEasyVCSService(int kUser, VcsTyp type, LoggerVCSSelfInvoice logger, IDatabaseConnection connection)
        {
            _type = type;
            _logger = logger;
            _user = new miroDex(kUser);
            _connection = connection;
            _vcsDeleter = new VCSDeleter(_connection);
            _vcsUploadDataQueueRepository = new VcsUploadDataQueueRepository(_connection);
        }

        public void Run()
        {
            var typName = _type.ToString();
            // Only Vcs and VcsLite get a custom display name; VcsEu, Undefined and any other value
            // keep the ToString text, so the switch affects just the start log line.
            switch (_type)
            {
                case VcsTyp.Vcs:
                    typName = "VCS";
                    break;
                case VcsTyp.VcsLite:
                    typName = "VCS-Lite";
                    break;
                case VcsTyp.VcsEu:
                    break;
                case VcsTyp.Undefined:
                    break;
                default:
                    typName = _type.ToString();
                    break;
            }

            _logger.Information("Starte VCS-Verarbeitung für den Typen " + typName);
            // An exception that escapes the processing methods ends the whole run here and is only
            // logged, with its message and the inner exception's message. Conversion and refund
            // creation errors are caught per group further down, so they do not end the run.
            try
            {
                // Both limits count orders, not rows, because the load queries apply TOP to
                // grouped order ids.
                var rechnungsLimit = GlobalOptions.AmazonBuchungRechnunglimit;
                var gutschriftLimit = GlobalOptions.AmazonBuchungGutschriftlimit;
                // Only Vcs and VcsLite do any work; for any other type nothing is loaded after the
                // start message.
                if (_type == VcsTyp.Vcs)
                {
                    // Called before the rows are loaded, so whatever it changes in the data is
                    // already seen by the queries below.
                    cylatroPf_amazon_vcsList.GenerateVatNumberForIncompleteData(_user.kUser, _connection);
                    // OfType turns the typed rows into the shared IEasyVCSPosition interface, so
                    // the same processing code serves both row types.
                    VCSProcessShippingData(LoadRechnungen(rechnungsLimit).OfType<IEasyVCSPosition>().ToList());
                    VCSProcessRefundData(LoadRechnungskorrekturen(gutschriftLimit).OfType<IEasyVCSPosition>().ToList());
                    LogUnprocessedData();
                }
                else if (_type == VcsTyp.VcsLite)
                {
                    var vcsLiteRecnungen = LoadVcsLiteRechnungen(rechnungsLimit);
                    var vcsLiteRechnungskorrekturen = LoadVcsLiteRechnungskorrekturen(gutschriftLimit);

                    // Shipping work and both WriteInvoiceNumberFromHistory calls happen only when
                    // shipment rows were loaded.
                    if (vcsLiteRecnungen.Any())
                    {
                        var vcsDataIds = vcsLiteRecnungen.Select(item => item.kVCSData).ToList();
                        // The same kVCSData keys are used before and after VCSProcessShippingData,
                        // so the call runs both on the loaded rows and on their state after
                        // invoices are created.
                        cylatroVcsselfinvoiceList.WriteInvoiceNumberFromHistory(vcsDataIds, _connection, new cylatroVcsselfinvoice());

                        VCSProcessShippingData(vcsLiteRecnungen.OfType<IEasyVCSPosition>().ToList());
                        
                        cylatroVcsselfinvoiceList.WriteInvoiceNumberFromHistory(vcsDataIds, _connection, new cylatroVcsselfinvoice());
                    }

                    // Refund rows are processed even when there were no shipment rows, since the
                    // two lists are loaded independently.
                    if (vcsLiteRechnungskorrekturen.Any())
                    {
                        var refundData = vcsLiteRechnungskorrekturen.OfType<IEasyVCSPosition>().ToList();
                        VCSProcessRefundData(refundData);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.Message + " " + e.InnerException?.Message);
            }
        }

        private List<cylatroPf_amazon_vcs> LoadRechnungen(int limit)
        {
            var sql = @"
;WITH VCS
AS
(
	SELECT TOP (@Limit)
		pf_amazon_vcs.OrderID, pf_amazon_vcs.kUser
	FROM dbo.pf_amazon_vcs
	JOIN dbo.pf_user ON pf_amazon_vcs.kUser = pf_user.kUser	
	WHERE pf_amazon_vcs.kUser = @UserId
		AND pf_amazon_vcs.TransactionType = @TransactionType
		AND pf_amazon_vcs.ShipmentDate >= pf_user.dStartVCS
		AND pf_amazon_vcs.VATInvoiceNumber != 'N/A'
        AND pf_amazon_vcs.IsAmazonInvoiced = 1
		AND pf_amazon_vcs.Quantity > 0	
		AND pf_amazon_vcs.nInProgress = 0 --Nur die verarbeiten, die noch nicht fehlgeschlagen sind
	GROUP BY pf_amazon_vcs.OrderID, pf_amazon_vcs.kUser	
)
SELECT pf_amazon_vcs.*
FROM dbo.pf_amazon_vcs
JOIN VCS ON VCS.OrderID = pf_amazon_vcs.OrderID
	AND VCS.kUser = pf_amazon_vcs.kUser
WHERE pf_amazon_vcs.TransactionType = @TransactionType
	AND pf_amazon_vcs.VATInvoiceNumber != 'N/A'
    AND pf_amazon_vcs.IsAmazonInvoiced = 1
	AND pf_amazon_vcs.Quantity > 0;";

            var parameters = new
            {
                UserId = _user.kUser,
                TransactionType = "SHIPMENT",
                Limit = limit
            };

            return _connection.Query<cylatroPf_amazon_vcs>(sql, parameters).ToList();
        }

        /// <summary>
        /// Same two-step order selection as LoadRechnungen, but for every transaction type other
        /// than SHIPMENT and without the quantity filter, so refund rows with zero or negative
        /// quantity are included.
        /// </summary>
        private List<cylatroPf_amazon_vcs> LoadRechnungskorrekturen(int limit)
        {
            var sql = @"
;WITH VCS
AS
(
	SELECT TOP(@Limit)
		pf_amazon_vcs.OrderID, pf_amazon_vcs.kUser
	FROM dbo.pf_amazon_vcs
	JOIN dbo.pf_user ON pf_amazon_vcs.kUser = pf_user.kUser
	WHERE pf_amazon_vcs.kUser = @UserId
		AND pf_amazon_vcs.TransactionType <> @TransactionType
		AND pf_amazon_vcs.ShipmentDate >= pf_user.dStartVCS
		AND pf_amazon_vcs.VATInvoiceNumber != 'N/A'
        AND pf_amazon_vcs.IsAmazonInvoiced = 1
		AND pf_amazon_vcs.nInProgress = 0 --Nur die verarbeiten, die noch nicht fehlgeschlagen sind
    GROUP BY pf_amazon_vcs.OrderID, pf_amazon_vcs.kUser
)
SELECT pf_amazon_vcs.*
FROM dbo.pf_amazon_vcs
JOIN VCS ON VCS.OrderID = pf_amazon_vcs.OrderID
	AND VCS.kUser = pf_amazon_vcs.kUser
WHERE pf_amazon_vcs.TransactionType != @TransactionType
	AND pf_amazon_vcs.VATInvoiceNumber != 'N/A'
    AND pf_amazon_vcs.IsAmazonInvoiced = 1;";

            var parameters = new
            {
                UserId = _user.kUser,
                TransactionType = "SHIPMENT",
                Limit = limit
            };

            return _connection.Query<cylatroPf_amazon_vcs>(sql, parameters).ToList();
        }

        /// <summary>
        /// VcsLite counterpart of LoadRechnungen on Amazon.tVcsSelfInvoice. It selects rows with
        /// IsAmazonInvoiced = 0 and filters on ShippingDate and QuantityPurchased; unlike the Vcs
        /// query it has no VATInvoiceNumber condition.
        /// </summary>
        private List<cylatroVcsselfinvoice> LoadVcsLiteRechnungen(int limit)
        {
            var sql = @"
;WITH VCS
AS
(
	SELECT TOP(@Limit)
		tVcsSelfInvoice.OrderID, tVcsSelfInvoice.kUser
	FROM Amazon.tVcsSelfInvoice
	JOIN dbo.pf_user ON tVcsSelfInvoice.kUser = pf_user.kUser
	WHERE tVcsSelfInvoice.kUser = @UserId
		AND tVcsSelfInvoice.TransactionType = @TransactionType
		AND tVcsSelfInvoice.ShippingDate >= pf_user.dStartVCS
		AND tVcsSelfInvoice.QuantityPurchased > 0
		AND tVcsSelfInvoice.nInProgress = 0 --Nur die verarbeiten, die noch nicht fehlgeschlagen sind
        AND tVcsSelfInvoice.IsAmazonInvoiced = 0
	GROUP BY tVcsSelfInvoice.OrderID, tVcsSelfInvoice.kUser
)
SELECT tVcsSelfInvoice.*
FROM Amazon.tVcsSelfInvoice
JOIN VCS ON VCS.OrderID = tVcsSelfInvoice.OrderID
	AND VCS.kUser = tVcsSelfInvoice.kUser
WHERE tVcsSelfInvoice.TransactionType = @TransactionType
    AND tVcsSelfInvoice.IsAmazonInvoiced = 0
	AND tVcsSelfInvoice.QuantityPurchased > 0;";

            var parameters = new
            {
                UserId = _user.kUser,
                TransactionType = "SHIPMENT",
                Limit = limit
            };

            return _connection.Query<cylatroVcsselfinvoice>(sql, parameters).ToList();
        }

        /// <summary>
        /// Non-SHIPMENT VcsLite rows with IsAmazonInvoiced = 0, limited per order in the same way;
        /// no quantity filter applies.
        /// </summary>
        private List<cylatroVcsselfinvoice> LoadVcsLiteRechnungskorrekturen(int limit)
        {
            var sql = @"
;WITH VCS
AS
(
	SELECT TOP(@Limit)
		tVcsSelfInvoice.OrderID, tVcsSelfInvoice.kUser	
	FROM Amazon.tVcsSelfInvoice
	JOIN dbo.pf_user ON tVcsSelfInvoice.kUser = pf_user.kUser
	WHERE tVcsSelfInvoice.kUser = @UserId
		AND tVcsSelfInvoice.TransactionType <> @TransactionType
		AND tVcsSelfInvoice.ShippingDate >= pf_user.dStartVCS
		AND tVcsSelfInvoice.nInProgress = 0 --Nur die verarbeiten, die noch nicht fehlgeschlagen sind
        AND tVcsSelfInvoice.IsAmazonInvoiced = 0
	GROUP BY tVcsSelfInvoice.OrderID, tVcsSelfInvoice.kUser
)
SELECT tVcsSelfInvoice.*
FROM Amazon.tVcsSelfInvoice
JOIN VCS ON VCS.OrderID = tVcsSelfInvoice.OrderID
	AND VCS.kUser = tVcsSelfInvoice.kUser
WHERE tVcsSelfInvoice.TransactionType != @TransactionType
    AND tVcsSelfInvoice.IsAmazonInvoiced = 0;";

            var parameters = new
            {
                UserId = _user.kUser,
                TransactionType = "SHIPMENT",
                Limit = limit
            };

            return _connection.Query<cylatroVcsselfinvoice>(sql, parameters).ToList();
        }

        /// <summary>
        /// Treats each order as a unit. Completeness is checked once for the whole order, then each
        /// OrderID/ShipmentID/VATInvoiceNumber subgroup is handled on its own, so one order can
        /// yield several invoices, and some subgroups can fail while others succeed. Subgroups that
        /// succeed are moved to history and their rows counted in processed; the others are passed
        /// to SetFailed.
        /// </summary>
        private void VCSProcessShippingData(List<IEasyVCSPosition> shippingData)
        {
            var sw = new Stopwatch();
            sw.Start();
            var processed = 0;
            long dauerGesamt = 0;

            _logger.Information($"Starte Verarbeitung von {shippingData.Count} VCS-Rechnungen");
            if (shippingData.Any())
            {
                var rechnungslistService = this.GetDependencyResolver().GetInstance<IVcsRechnungImportService>();
                // The first element is only the receiver for IsDataComplete, SetFailed and
                // MoveEntry, whose targets come from the order key or the id list passed in. Run
                // never mixes row types in one list, so this element's concrete type decides which
                // implementation runs for every order.
                var vcs = shippingData.First();

                // Passed by ref to IsDataComplete; its messages are logged as warnings when an
                // order is found incomplete.
                var errorPositions = new List<string>();

                foreach (var shipmentGroup in shippingData.GroupBy(item => item.OrderID))
                {
                    var swShippingDataGroup = new Stopwatch();
                    swShippingDataGroup.Start();

                    _logger.Information("Verarbeite VCS-Rechnung " + shipmentGroup.Key);

                    _logger.Debug("Prüfe ob VCS und Auftragsdaten vollständig sind");
                    if (vcs.IsDataComplete(shipmentGroup.Key, _user.kUser, ref errorPositions))
                    {
                        _logger.Debug("Daten sind komplett");

                        // An order with two shipments, for example, gives two subgroups, each
                        // converted, moved or failed independently.
                        foreach (var group in shipmentGroup.GroupBy(item => new { item.OrderID, item.ShipmentID, item.VATInvoiceNumber }))
                        {
                            var seedPosition = group.FirstOrDefault();
                            if (seedPosition != null)
                            {
                                // The invoice-number checks and the open-position check apply only
                                // to Vcs; VcsLite subgroups go straight to conversion.
                                if (_type == VcsTyp.Vcs)
                                {
                                    // Without an Amazon invoice number no invoice is made for this
                                    // subgroup; its rows are marked failed and the next subgroup
                                    // is taken.
                                    if (string.IsNullOrWhiteSpace(seedPosition.VATInvoiceNumber))
                                    {
                                        _logger.Error($"[{group.Key.OrderID}] enthält keine Rechnungsnummer. Rechnungserstellung wird nicht durchgeführt.");
                                        var failIds = group.Select(item => item.kMessageId).ToList();
                                        vcs.SetFailed(failIds, _connection);
                                        continue;
                                    }

                                    // prüft die Invoicenummer im QuadeDor
                                    if (!_rechnungsRegex.IsMatch(seedPosition.VATInvoiceNumber))
                                    {
                                        // Only numbers that do not match the pattern are looked up
                                        // by exact value. A positive id means the invoice already
                                        // exists, and the rows are then moved to history without
                                        // creating a new one.
                                        var existingInvoiceId = _connection.ExecuteScalar<int>(@"SELECT tRechnung.kRechnung
FROM Rechnung.tRechnung 
WHERE tRechnung.cRechnungsnr = @Rechnungsnummer", new { Rechnungsnummer = seedPosition.VATInvoiceNumber });
                                        if (existingInvoiceId > 0)
                                        {
                                            _logger.Warning($"[{seedPosition.OrderID}] Rechnung {seedPosition.VATInvoiceNumber} bereits mit der Id {existingInvoiceId} vorhanden. Rechnungserstellung wird übersprungen.");

                                            _logger.Debug("Schiebe Daten in die History");
                                            var removeIds = group.Select(item => item.kMessageId).ToList();
                                            // These rows count as processed even though no invoice
                                            // was created in this run.
                                            vcs.MoveEntry(removeIds);
                                            processed += removeIds.Count;
                                            continue;
                                        }
                                    }

                                    // prüft die Auftragspositionen
                                    var openAmount = WawiPositionsNotCorrected(seedPosition.OrderID);
                                    if (openAmount > 0)
                                    {
                                        _logger.Warning($"[{group.Key.OrderID}] es existieren noch {openAmount} Positionen in CYLATRO-Wawi Rechnungen, die nicht gut geschrieben sind. VCS-Rechnung wird nicht erstellt.");
                                        var failIds = group.Select(item => item.kMessageId).ToList();
                                        vcs.SetFailed(failIds, _connection);
                                        continue;
                                    }
                                }

                                _logger.Information("Erstelle Rechnungen");
                                // Holds the message ids of the whole order, not only this
                                // subgroup; it is used only to find history entries to delete
                                // after a successful conversion.
                                var removeList = shipmentGroup.Select(item => item.kMessageId).ToList();
                                var rechnungKeys = new List<RechnungKey>();

                                try
                                {
                                    // The subgroup's rows are passed as plain objects, together
                                    // with the order id and the user key. The ?. navigation and
                                    // the IsNullOrNew filter drop result entries that carry no
                                    // usable invoice key.
                                    var rechnung = rechnungslistService.ConvertAndSave(
                                        new VcsImportQuelle(group.Cast<object>().ToList(),
                                            shipmentGroup.Key, new AmazonUserKey(_user.kUser)));
                                    
                                    rechnungKeys.AddRange(rechnung.Select(item => item?.Rechnung?.RechnungKey)
                                        .Where(item => !item.IsNullOrNew()));
                                }
                                catch (Exception e)
                                {
                                    _logger.Error($"{group.Key.OrderID} Rechnungsanlage fehlerhaft. ", e);
                                    var failIds = group.Select(item => item.kMessageId).ToList();
                                    vcs.SetFailed(failIds, _connection);
                                    continue;
                                }

                                // An empty key list means conversion gave nothing usable, so the
                                // rows are failed just as on an exception, but without ending the
                                // loop.
                                if (rechnungKeys.Any())
                                {
                                    _logger.Information(rechnungKeys.Count + " Rechnungen erstellt.");

                                    _logger.Debug("Lösche History-Einträge");
                                    // Runs before MoveEntry below, so older history entries for
                                    // the order's ids are removed before the current rows are
                                    // added to history.
                                    seedPosition.DeleteHistory(seedPosition.GetKeysForCleanup(removeList, _connection), _connection);

                                    if (_type == VcsTyp.VcsLite)
                                    {
                                        // Prefers a row with both ShipmentID and TransactionID,
                                        // because CreateRechnungQueueEntry queues nothing when
                                        // either is blank; the fallback row then only causes a
                                        // warning.
                                        CreateRechnungQueueEntry(group.FirstOrDefault(item => !String.IsNullOrWhiteSpace(item.ShipmentID) && !String.IsNullOrWhiteSpace(item.TransactionID)) ?? group.First(), rechnungKeys);
                                        // Only the first created invoice key is written back to
                                        // the subgroup's rows.
                                        cylatroVcsselfinvoiceList.UpdateRechnungsnummer(group.Select(item => item.kMessageId), rechnungKeys.FirstOrDefault(), _connection);
                                    }

                                    _logger.Debug("Schiebe Daten in die History");
                                    var removeIds = group.Select(item => item.kMessageId).ToList();
                                    vcs.MoveEntry(removeIds);
                                    processed += removeIds.Count;
                                }
                                else
                                {
                                    var failIds = group.Select(item => item.kMessageId).ToList();
                                    vcs.SetFailed(failIds, _connection);
                                    _logger.Warning($"{group.Key.OrderID} Rechnung konnte nicht erstellt werden.");
                                }
                            }
                        }
                    }
                    else
                    {
                        // An incomplete order fails all of its rows at once; none of its subgroups
                        // are attempted.
                        var failIds = shipmentGroup.Select(item => item.kMessageId).ToList();
                        vcs.SetFailed(failIds, _connection);

                        foreach (var message in errorPositions)
                        {
                            _logger.Warning(message);
                        }
                    }

                    swShippingDataGroup.Stop();

                    dauerGesamt += swShippingDataGroup.ElapsedMilliseconds;
                    _logger.Debug($"Dauer der Verarbeitung für {shipmentGroup.Key}: {swShippingDataGroup.ElapsedMilliseconds}ms");
                }
            }

            sw.Stop();
            _logger.Information($"Verabreitungsdauer: {sw.Elapsed.Minutes}min und {sw.Elapsed.Seconds}s für {shippingData.Count} VCS-Rechnungen, davon wurden {processed} erfolgreich verarbeitet.");
            // dauerGesamt is summed per order but divided by the row count; for example, 2 orders
            // taking 300ms in total with 6 rows log 50ms. Math.Max keeps an empty list from
            // dividing by zero.
            _logger.Information($"Durchschnittlich wurden {dauerGesamt / Math.Max(shippingData.Count, 1)}ms pro VCS-Rechnung benötigt");
        }

        /// <summary>
        /// SQL returns one value per Wawi order position linked to the Amazon order: invoiced minus
        /// credited quantity. Sum then adds these values in C#, skipping nulls. For example,
        /// positions with 2 invoiced/1 credited and 1/1 give 1 + 0 = 1. A position credited beyond
        /// its invoiced quantity gives a negative value that offsets the others, so 1 and -1 give
        /// 0.
        /// </summary>
        private decimal WawiPositionsNotCorrected(string orderId)
        {
            var sql = @"SELECT SUM(tAuftragPositionEckdaten.fAnzahlAufRechnung - tAuftragPositionEckdaten.fAnzahlGutgeschrieben) AS nAnzahlNichtGutgeschrieben
FROM pf_amazon_bestellung
JOIN pf_amazon_bestellungpos ON pf_amazon_bestellungpos.kAmazonBestellung = pf_amazon_bestellung.kAmazonBestellung
JOIN Verkauf.tAuftragPosition ON tAuftragPosition.kAmazonBestellungPos = pf_amazon_bestellungpos.kAmazonBestellungPos 
	AND tAuftragPosition.kAmazonBestellungPos <> 0
JOIN Verkauf.tAuftragPositionEckdaten ON tAuftragPositionEckdaten.kAuftragPosition = tAuftragPosition.kAuftragPosition
WHERE pf_amazon_bestellung.cOriginalOrderId = @OrderId
	AND pf_amazon_bestellung.kUser = @UserId
GROUP BY tAuftragPosition.kAuftragPosition";

            return _connection.Query<decimal?>(sql, new { OrderId = orderId, UserId = _user.kUser }).Sum() ?? 0;
        }

        /// <summary>
        /// Groups refund rows by order, shipment, invoice number and transaction, so each
        /// transaction gets its own credit note. Per group it deletes earlier credit notes for the
        /// Amazon invoice number and has VCSRefundCreator build a new one. The processed flag
        /// together with the returned object then decides whether rows are moved to history, queued
        /// for upload (VcsLite) or marked failed.
        /// </summary>
        private void VCSProcessRefundData(List<IEasyVCSPosition> refundData)
        {
            // One stopwatch is started and stopped around each creation call, so its elapsed time
            // is the creator time summed over all groups.
            var sw = new Stopwatch();

            _logger.Information($"Starte Verarbeitung von {refundData.Count} VCS-Rechnungskorrekturen");
            foreach (var group in refundData.GroupBy(item => new
            {
                item.OrderID,
                item.ShipmentID,
                item.VATInvoiceNumber,
                item.TransactionID
            }))
            {
                _logger.Information("Verarbeite Rechnungskorrektur " + @group.First().OrderID);
                var invoiceNumber = @group.Select(item => item.VATInvoiceNumber).First();

                _logger.Debug("(" + @group.First().OrderID + ") Lösche alte Rechnungskorrekturen anhand " + invoiceNumber);
                // Runs before creation and uses the group's invoice number; VCSType is read from
                // the first row of the whole list rather than of the group.
                _vcsDeleter.DeleteRefund(invoiceNumber, refundData.First().VCSType);

                var vcsRefundCreator = new VCSRefundCreator(group.ToList(), _user, _connection, _logger.CreateProxy(typeof(VCSRefundCreator)));
                var processed = false;
                cylatroGutschrift gutschrift;
                try
                {
                    sw.Start();
                    // processed is set through ref by the creator; the branches below read it
                    // together with the returned gutschrift.
                    gutschrift = vcsRefundCreator.ErzeugeRechnungskorrektur(ref processed);
                }
                catch (Exception e)
                {
                    _logger.Error(e.Message, e);

                    var failIds = group.Select(item => item.kMessageId).ToList();
                    // SetFailed is called on the group's first row but receives the ids of the
                    // whole group.
                    @group.First().SetFailed(failIds, _connection);
                    _logger.Debug("Rechnungskorrektur zu Auftrag " + group.Key.OrderID + " konnte nicht erstellt werden.");
                    continue;
                }
                finally
                {
                    sw.Stop();
                }

                // When processed stays false the group is failed, even if a credit note came back.
                // That note is passed to DeleteRefund by its number, and for VcsLite a positive
                // kGutschrift is first written to the rows.
                if (!processed)
                {
                    if (gutschrift != null)
                    {
                        if (_type == VcsTyp.VcsLite)
                        {
                            if (gutschrift.kGutschrift > 0)
                            {
                                cylatroVcsselfinvoiceList.UpdateRechnungskorrekturnummer(group.Select(item => item.kMessageId), gutschrift.kGutschrift, _connection);
                            }
                        }
                        _vcsDeleter.DeleteRefund(gutschrift.cGutschriftNr, refundData.First().VCSType);
                    }

                    var failIds = group.Select(item => item.kMessageId).ToList();
                    @group.First().SetFailed(failIds, _connection);
                    _logger.Debug("Rechnungskorrektur zu Auftrag " + group.Key.OrderID + " konnte nicht erstellt werden.");
                }
                else if (gutschrift != null && _type == VcsTyp.VcsLite)
                {
                    _logger.Information("Rechnungskorrektur " + gutschrift.cGutschriftNr + " erstellt");

                    _logger.Debug("Löschen VCS-Duplikate in der History und verschiebe aktuelle Daten in die History");

                    // Only self-invoice rows are kept, because history and queue handling below
                    // need cylatroVcsselfinvoice fields.
                    var refundModel = @group.Select(item => item).OfType<cylatroVcsselfinvoice>().ToList();

                    cylatroVcsselfinvoiceList.UpdateRechnungskorrekturnummer(group.Select(item => item.kMessageId), gutschrift.kGutschrift, _connection);
                    cylatroVcsselfinvoiceList.DeleteDuplicatesInHistory(refundModel);
                    cylatroVcsselfinvoiceList.DatenInHistoryVerschiebenAndSetCounter(refundModel.Select(item => item.kVCSData).ToList());

                    // refundModel is not empty here, because in VcsLite the refund list comes from
                    // LoadVcsLiteRechnungskorrekturen, which returns cylatroVcsselfinvoice rows.
                    // The row choice mirrors the shipping path, so the queue guard sees both ids
                    // when any row has them.
                    CreateRechnungskorrekturenQueueEntry(refundModel.FirstOrDefault(item => !String.IsNullOrWhiteSpace(item.ShipmentID) && !String.IsNullOrWhiteSpace(item.TransactionID)) ?? refundModel.First(), gutschrift.kGutschrift);
                }
                else if (gutschrift != null)
                {
                    _logger.Information("Rechnungskorrektur " + gutschrift.cGutschriftNr + " erstellt");

                    _logger.Debug("Verschiebe VCS-Daten in die History");
                    @group.First().MoveEntry(@group.Select(item => item.kMessageId).ToList());
                }
                else
                {
                    // Reached when processed is true but no credit note object came back, which is
                    // still treated as a failure.
                    var failIds = group.Select(item => item.kMessageId).ToList();
                    @group.First().SetFailed(failIds, _connection);
                    _logger.Debug("Rechnungskorrektur zu Auftrag " + group.Key.OrderID + " konnte nicht erstellt werden.");
                }
            }
            // sw holds only creation time, formatted with hours folded into minutes.
            _logger.Debug($"Gesamtdauer-Gutschriften: {GetFormattedTime(sw.Elapsed)} für {refundData.Count} Positionen");
        }

        /// <summary>
        /// Queues each usable invoice key once. Null or new keys are skipped, ExistsByRechnung
        /// stops a second entry for an invoice already queued, and new entries start at zero
        /// attempts and are written in one Create call. Without ShipmentID or TransactionID on the
        /// given row nothing is queued, and only a warning is logged.
        /// </summary>
        private void CreateRechnungQueueEntry(IEasyVCSPosition first, IList<RechnungKey> rechnungKeys)
        {
            if (String.IsNullOrWhiteSpace(first.ShipmentID) || String.IsNullOrWhiteSpace(first.TransactionID))
            {
                _logger.Warning(first.OrderID + " ShipmentId oder TransaktionId sind leer");
                return;
            }

            var newItems = new List<VcsUploadDataQueueEntity>();

            foreach (var rechnungKey in rechnungKeys.Where(item => !item.IsNullOrNew()))
            {
                if (!_vcsUploadDataQueueRepository.ExistsByRechnung(rechnungKey.kRechnung))
                {
                    newItems.Add(new VcsUploadDataQueueEntity
                    {
                        RechnungId = rechnungKey.kRechnung,
                        ShippingID = first.ShipmentID,
                        Versuche = 0,
                        UserId = _user.kUser,
                        TransactionId = first.TransactionID,
                        Typ = (byte)VcsTyp.VcsLite
                    });
                }
            }

            if (newItems.Any())
            {
                _vcsUploadDataQueueRepository.Create(newItems);
            }
        }

        /// <summary>
        /// Credit-note counterpart of CreateRechnungQueueEntry, for a single id. The same
        /// ShipmentID/TransactionID guard applies, and the entry is tagged as VcsLite.
        /// </summary>
        private void CreateRechnungskorrekturenQueueEntry(cylatroVcsselfinvoice shipmentGroup, int gutschriftId)
        {
            if (String.IsNullOrWhiteSpace(shipmentGroup.ShipmentID) || String.IsNullOrWhiteSpace(shipmentGroup.TransactionID))
            {
                _logger.Warning(shipmentGroup.OrderID + " ShipmentId oder TransaktionId sind leer");
                return;
            }

            // Both conditions must hold, so a gutschriftId of 0 or below is never queued.
            if (!_vcsUploadDataQueueRepository.ExistsByGutschrift(gutschriftId) && gutschriftId > 0)
            {
                var newItem = new VcsUploadDataQueueEntity
                {
                    GutschriftId = gutschriftId,
                    ShippingID = shipmentGroup.ShippingID,
                    Versuche = 0,
                    UserId = _user.kUser,
                    TransactionId = shipmentGroup.TransactionID,
                    Typ = (byte)VcsTyp.VcsLite
                };

                _logger.Debug($"Reihe Rechnungskorrektur zum Upload ein {shipmentGroup.OrderID} ({shipmentGroup.TransactionID})");
                _vcsUploadDataQueueRepository.Create(newItem.Yield());
            }
            else
            {
                _logger.Debug($"Rechnungskorrektur {shipmentGroup.OrderID} ({shipmentGroup.TransactionID}) ist bereits eingereiht.");
            }
        }

        /// <summary>
        /// Only logs: the user's VCS start date, or a warning when it equals DateTime.MinValue, and
        /// how many orders GetOrderIDsBeforeDate reports. The method itself changes no data.
        /// </summary>
        private void LogUnprocessedData()
        {
            if (_user.dStartVCS > DateTime.MinValue)
            {
                _logger.Debug("VCS-Startdatum: " + _user.dStartVCS.ToShortDateString());
            }
            else
            {
                _logger.Warning("VCS-Startdatum wurde nicht gesetzt.");
            }

            var orderIds = cylatroPf_amazon_vcsList.GetOrderIDsBeforeDate(_user, _connection).ToList();
            if (orderIds.Any())
            {
                _logger.Debug(string.Format("Insgesamt {0} Aufträge wurden nicht verarbeitet, da sie vor dem VCS-Startzeitpunkt liegen", orderIds.Count));
            }
        }

        /// <summary>
        /// Hours are folded into minutes, so 1h 5min 3s 42ms gives "65min 03sec 42ms". D2 pads to
        /// at least two digits, so 7ms shows as 07 while 123ms stays 123.
        /// </summary>
        protected static string GetFormattedTime(TimeSpan timeSpan)
        {
            return $"{(timeSpan.Hours * 60 + timeSpan.Minutes):D2}min {timeSpan.Seconds:D2}sec {timeSpan.Milliseconds:D2}ms";
        }
    }
}
