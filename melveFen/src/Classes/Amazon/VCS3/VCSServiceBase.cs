/*
 * Imports VCS invoice and refund data as orders with invoices and as invoice corrections. Run
 * handles invoice batches first, then refund batches. Each batch from the data provider is
 * pre-processed by the subclass, reloaded by its message ids and split into groups, and each group
 * is imported. Message ids of imported groups move to history and the others are marked failed.
 * Subclasses supply preprocessing, the order mapper and the queue entries for created invoices and
 * corrections; the deletion step can be overridden.
 */
#region


using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using CYLATRO.Shared.Exceptions;
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.Amazon;
using prireTec.classes.solsaTec;
using cyteVo;
using lanvaFen.Logging;
using CYLATRO.Database;

#endregion

namespace melveFen.Classes.Amazon.VCS3
{
    public abstract class VCSServiceBase
    {
        private readonly IVCSDataProvider _dataProvider;
        private readonly LoggerVCSSelfInvoice _logger;

        protected readonly miroDex User;
        protected readonly IDatabaseConnection Connection;
        protected readonly VCSDeleter VcsDeleter;

        protected abstract IVCSAuftragMapper GetAuftragMapper(string dataOrderId);
        protected abstract void CreateRechnungQueueEntry(VCSSplitData data, cylatroRechnung rechnung, cylatroBestellung vcsAuftrag);
        protected abstract void CreateRechnungskorrekturenQueueEntry(VCSSplitData data, int gutschriftId);
        protected abstract void PreProcessing(IVCSData vcsDaten);

        protected VCSServiceBase(IVCSDataProvider dataProvider, miroDex user, LoggerVCSSelfInvoice logger, IDatabaseConnection connection)
        {
            // The deleter shares the connection held in Connection, so deletions and imports run
            // against the same database connection.
            VcsDeleter = new VCSDeleter(connection);
            _dataProvider = dataProvider;
            User = user;
            _logger = logger;
            Connection = connection;
        }

        public void Run()
        {
            try
            {
                // Exceptions are logged and not rethrown, so an exception in the invoice phase
                // skips the whole correction phase.
                PreInvoice();
                PreInvoiceCorrection();
            }
            catch
                (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        private void PreInvoice()
        {
            // stopWatch times the whole run, while stopWatch2 times each batch; their sum goes
            // into totalTime for the average.
            var stopWatch = Stopwatch.StartNew();
            int sumPositions = 0;
            int sumPositionsSuccess = 0;
            long totalTime = 0;
            foreach (var dataInvoice in _dataProvider.GetInvoiceData())
            {
                var stopWatch2 = Stopwatch.StartNew();
                PreProcessing(dataInvoice);
                // After PreProcessing, the batch is reloaded by its message ids, and every later
                // step works on the reloaded data.
                var invoiceData = _dataProvider.GetVCSData(dataInvoice.Positionen.Select(p => p.kMessageId));
                // This runs before the completeness check, so it also runs for batches that are
                // then marked failed.
                DeleteOrderAndInvoice(invoiceData);

                var messageIds = invoiceData.Positionen.Select(item => item.kMessageId).ToList();
                // An incomplete batch is not imported at all: each error is logged and every
                // message id of the batch is marked failed.
                if (!invoiceData.IsDataComplete(out var error))
                {
                    foreach (var s in error)
                    {
                        _logger.Debug(s);
                    }
                    invoiceData.SetFailed(messageIds);
                }
                else
                {
                    // list collects the message ids of groups that were imported or skipped
                    // because their invoice number already exists.
                    ProcessInvoices(invoiceData, out var list);

                    invoiceData.MoveToHistory(list);
                    sumPositionsSuccess += list.Count;

                    // Except also drops duplicate ids, so each failed id is marked once.
                    var failedMessageIds = messageIds.Except(list).ToList();
                    if (failedMessageIds.Any())
                    {
                        invoiceData.SetFailed(failedMessageIds);
                    }
                }

                sumPositions += invoiceData.Positionen.Count();
                stopWatch2.Stop();
                totalTime += stopWatch2.ElapsedMilliseconds;

                _logger.Debug($"Bestellung {invoiceData.OrderID} verarbeitet in {stopWatch2.ElapsedMilliseconds} Millisekunden.");
            }

            stopWatch.Stop();
            _logger.Information($"Import completed in {stopWatch.Elapsed.Minutes:D2}:{stopWatch.Elapsed.Seconds:D2} with {sumPositionsSuccess} of {sumPositions} successfully imported.");
            // totalTime is the sum of per-batch milliseconds; the divisor falls back to 1 when no
            // positions were seen, e.g. 900 over 3 positions logs 300.
            _logger.Information($"Import took {totalTime/(sumPositions > 0 ? sumPositions : 1)} Ticks per Position in average.");

        }

        private void PreInvoiceCorrection()
        {
            foreach (var refundData in _dataProvider.GetRefundData())
            {
                PreProcessing(refundData);
                var vcsDaten = _dataProvider.GetVCSData(refundData.Positionen.Select(p => p.kMessageId));
                _dataProvider.CheckInvoiceCorrectionNumber(vcsDaten);
                var messageIds = vcsDaten.Positionen.Select(p => p.kMessageId).ToList();
                // The return value is ignored. If the refund loop stops early, only the ids
                // gathered up to then count as success.
                CreateGutschrift(vcsDaten, out var result);

                var successMessageIds = result.ToList();
                var failedMessageIds = messageIds.Except(successMessageIds).ToList();
                // This is called even when the list is empty, i.e. when every position succeeded.
                vcsDaten.SetFailed(failedMessageIds);

                vcsDaten.MoveToHistory(successMessageIds);
            }
        }


        /// <summary>
        /// This is a hook for subclasses; by default it delegates to the shared deleter.
        /// </summary>
        protected virtual void DeleteOrderAndInvoice(IVCSData data)
        {
            VcsDeleter.DeleteOrderAndInvoice(data);
        }

        private void ProcessInvoices(IVCSData vcsDaten, out List<int> success)
        {
            success = new List<int>();
            foreach (var splitData in GetSplitDatas(vcsDaten))
            {
                // Groups with an invalid invoice number are logged and not added to success, so
                // their ids end up failed.
                if (!_dataProvider.IsValidInvoiceNumber(splitData.VATInvoiceNumber))
                {
                    _logger.Error("Rechnung Bestellung " + splitData.OrderID + " konnte nicht importiert werden wegen ungültiger Rechnungsnummer.");
                    continue;
                }

                if (_dataProvider.InvoiceExist(splitData.VATInvoiceNumber, out var existingInvoiceId))
                {
                    _logger.Warning(
                            $"Rechnung Bestellung {splitData.OrderID} konnte nicht importiert werden, da Rechnungsnummer {splitData.VATInvoiceNumber} bereits in {existingInvoiceId} verwendet wird.");
                    // An already used invoice number counts as success, so these positions go to
                    // history instead of being retried.
                    success.AddRange(splitData.Positionen.Select(item => item.kMessageId).ToList());
                    continue;
                }

                // A new importer is created per group, so importer.Orders and importer.Exceptions
                // hold only this group's result. The options create an invoice and an external
                // invoice, without a delivery note or stock update, and allow negative quantities
                // and orders without items.
                var importer = new Importer();
                var ioptions = new ImportOptions
                {
                    ImportIdenticalExternalNumber = true,
                    CreateDeliveryNote = false,
                    UpdateStock = false,
                    CreateBill = true,
                    AllowImportWithoutItems = true,
                    ImportNegativeQuantity = true,
                    CreateExternalInvoice = true
                };

                // When the order has not been taken over, the group is skipped without logging and
                // its ids end up failed.
                if (!cylatroPf_amazon_bestellungList.CheckIfBestellungÜbernommen(splitData.OrderID, User.kUser, Connection))
                {
                    continue;
                }

                CustomerOrder order = null;
                try
                {
                    // The mapper is chosen by the order id of the whole batch, not of the group.
                    order = GetAuftragMapper(vcsDaten.OrderID).GetAuftragFromVCSDaten(splitData);
                }
                catch (Exception e)
                {
                    // Mapper exceptions are only logged; order stays null, and the next check
                    // skips the group.
                    _logger.Error(e.Message);
                }

                if (order == null)
                {
                    continue;
                }

                if (importer.TrySaveOrder(order, ioptions))
                {
                    // The first saved order's invoice number is written back to the group's
                    // positions before the queue entry is created.
                    var bestellung = importer.Orders.First();

                    _dataProvider.UpdateRechnungsnummer(bestellung.Rechnung.cRechnungsNr, splitData.Positionen.Select(item => item.kMessageId));

                    CreateRechnungQueueEntry(splitData, bestellung.Rechnung, bestellung);
                    success.AddRange(splitData.Positionen.Select(item => item.kMessageId).ToList());
                }
                else
                {
                    _logger.Error(
                            "Fehler beim Import von Rechnungsdatei für Bestellung " + splitData.OrderID + ":",
                            GetException(importer.Exceptions));
                }
            }
        }

        /// <summary>
        /// One refund importer serves every group. A failure in GetRefund ends the loop and returns
        /// false, leaving the remaining groups unprocessed.
        /// </summary>
        private bool CreateGutschrift(IVCSData vcsDaten, out List<int> success)
        {
            success = new List<int>();

            var importer = new VCSRefundImporter(User, Connection, (ILogger)_logger.CreateProxy(typeof(VCSRefundImporter)));
            foreach (var splitData in GetSplitDatas(vcsDaten))
            {
                VCSRefund vcsRefund;
                try
                {
                    vcsRefund = _dataProvider.GetRefund(splitData);
                }
                catch (Exception ex)
                {
                    _logger.Warning(ex.Message);
                    return false;
                }

                // Any existing refund is deleted before the correction is created again.
                VcsDeleter.DeleteRefund(vcsRefund);

                // The correction is created from the refund and the id of the original order that
                // the provider finds for this group.
                var gutschrift = importer.ErzeugeRechnungskorrektur(vcsRefund, _dataProvider.GetOriginalAuftragId(splitData));

                gutschrift.NotifyReceiver(EnumDispatcherModul.Core, NotifyArguments.RechnungErstellt);

                // The correction number is written back to the group's positions. Its id then goes
                // into the subclass's queue entry.
                _dataProvider.UpdateRechnungskorrekturNummer(gutschrift.cGutschriftNr, splitData.Positionen.Select(p => p.kMessageId));

                CreateRechnungskorrekturenQueueEntry(splitData, gutschrift.kGutschrift);
                success.AddRange(splitData.Positionen.Select(p => p.kMessageId).ToList());
            }

            return true;
        }

        /// <summary>
        /// Returns null for an empty list. A SolvableException is replaced by a plain exception
        /// whose text is the message, a colon and the description; other exceptions are kept as
        /// they are.
        /// </summary>
        private static Exception GetException(List<Exception> exceptions)
        {
            if (!exceptions.Any())
            {
                return null;
            }

            var list = new List<Exception>();
            foreach (var e in exceptions)
            {
                if (e is SolvableException ex)
                {
                    list.Add(new Exception(ex.Message + ":" + ex.Description));
                }
                else
                {
                    list.Add(e);
                }

            }
            return new AggregateException(list);
        }

        /// <summary>
        /// Positions are grouped by order, shipment, invoice number, transaction and user. For
        /// example, one order shipped in two shipments yields two groups. Header fields are taken
        /// from each group's first position. The result is built lazily, so grouping happens while
        /// callers iterate.
        /// </summary>
        private IEnumerable<VCSSplitData> GetSplitDatas(IVCSData data)
        {
            foreach (var orderPosition in data.Positionen.GroupBy(p => new { p.OrderID, p.ShipmentID, p.VATInvoiceNumber, p.TransactionID, p.kUser }))
            {
                var first = orderPosition.First();

                yield return new VCSSplitData
                {
                    Positionen = orderPosition.ToList(),
                    InvoiceLevelExchangeRate = first.InvoiceLevelExchangeRate,
                    OrderDate = first.OrderDate,
                    OrderID = first.OrderID,
                    SellerTaxRegistration = first.SellerTaxRegistration,
                    BuyerTaxRegistration = first.CustomerTaxRegistration,
                    ShipToCountry = first.ShipToCountry,
                    ShipToCity = first.ShipToCity,
                    ShipToPostalCode = first.ShipToPostalCode,
                    ShipToState = first.ShipToState,
                    ShipFromCountry = first.ShipFromCountry,
                    ShipmentDate = first.ShipmentDate,
                    ShipmentID = first.ShipmentID,
                    TransactionID = first.TransactionID,
                    Currency = first.Currency,
                    InvoiceCity = first.InvoiceCity,
                    InvoicePostalCode = first.InvoicePostalCode,
                    InvoiceState = first.InvoiceState,
                    InvoiceCountry = first.InvoiceCountry,
                    InvoicePhoneNumber = first.InvoicePhoneNumber,
                    VATInvoiceNumber = first.VATInvoiceNumber,
                    BuyerTaxRegistrationJurisdiction = first.BuyerTaxRegistrationJurisdiction
                };
            }
        }
    }
}
