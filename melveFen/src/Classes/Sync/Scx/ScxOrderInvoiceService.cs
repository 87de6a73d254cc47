/*
 * Stores downloaded invoice and credit-note PDFs for marketplace orders and links each stored file
 * to its sales order, to a matching invoice record and to the external order document.
 * SaveInvoiceFile keeps only sources whose shop has document saving enabled, then loads invoices,
 * credit notes and order mappings in bulk before handing everything to CreateFileEntries.
 * CreateFileEntries handles one source at a time and adds any source that has no data or throws to
 * a shared failed list. SaveInvoiceFile writes that list back to the database once the loop has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Rechnung;
using CYLATRO.Database.Entities.Verkauf;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Contracts.FileHandling.TransferObjects;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.ExternalDocuments;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.FileHandling;
using CYLATRO.Wawi.Sync.Core.Domain.Scx;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using prireTec;
using CultureInfo = System.Globalization.CultureInfo;
using StringComparison = System.StringComparison;

namespace melveFen.Classes.Sync.Scx;

public class ScxOrderInvoiceService
{
    /// <summary>
    /// Supplies the active shops, the database adapter and the logger factory used throughout.
    /// </summary>
    private readonly ScxContext _context;
    private readonly IFileService _fileService;
    private readonly IOrderToExternalDocumentService _orderToExternalDocumentService;
    private readonly IScxLogger _logger;

    public ScxOrderInvoiceService(ScxContext context)
    {
        _context = context;
        _fileService = this.GetDependencyResolver().GetInstance<IFileService>();
        _orderToExternalDocumentService = this.GetDependencyResolver().GetInstance<IOrderToExternalDocumentService>();
        // The logger proxy is tied to the OrderInvoice call type, so every message here is tagged
        // with it.
        _logger = _context.Logger.CreateProxy(SyncCallType.OrderInvoice, typeof(ScxOrderInvoiceService));
    }

    /// <summary>
    /// Saves all received data sources in Database. <br/>
    /// Failed data sources get synced to DB.
    /// Save Invoice File, update Invoice and create Link to Order and File
    /// </summary>
    /// <param name="invoiceDataSource">Received Invoice Files</param>
    public void SaveInvoiceFile(IList<ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>> invoiceDataSource)
    {
        _logger.Debug(string.Format(CultureInfo.InvariantCulture, "Starte speichern von Belegdokumenten ([{0}])",invoiceDataSource.Count));
        var failed = new List<ScxOrderInvoiceEvent>();
        // Empty input returns before any database query, so nothing is synced as failed.
        if (!invoiceDataSource.Any())
        {
            return;
        }

        // Sources whose shop is not active or has SaveDocuments off are dropped here and are
        // neither saved nor reported as failed.
        var filteredInvoiceDataSource = invoiceDataSource.Where(dataSource => _context.ActiveShops.Any(
                shop => shop.ShopScx.ShopId.kShop == dataSource.DbEntity.ShopId && shop.ShopScx.SaveDocuments)).ToList();

        if (filteredInvoiceDataSource.Count != invoiceDataSource.Count)
        {
            _logger.Debug(filteredInvoiceDataSource.Count != 0
            ? string.Format(CultureInfo.InvariantCulture, "Belegdokumente für insgesamt {0} von {1} Verkaufskanälen werden gespeichert.", filteredInvoiceDataSource.Count, invoiceDataSource.Count)
            : "Belegdokumente werden nicht gespeichert.");
        }

        // Blank invoice numbers are left out of the lookup. Invoices and credit notes are both
        // loaded with the same number set because each source's type is only checked later, per
        // item.
        var rechnungen = _context.DatabaseAdapter.Execute(r => r.SimpleExternalInvoiceRepository.GetEntities(filteredInvoiceDataSource.Select(item => item.DbEntity.InvoiceNumber).Where(item => !string.IsNullOrWhiteSpace(item)).ToList()));
        var gutschriften = _context.DatabaseAdapter.Execute(r => r.SimpleExternalInvoiceCorrectionRepository.GetEntities(filteredInvoiceDataSource.Select(item => item.DbEntity.InvoiceNumber).Where(item => !string.IsNullOrWhiteSpace(item)).ToList()));
        // A lookup returns an empty sequence for an Auftrag with no mapping instead of throwing,
        // so FirstOrDefault later yields null.
        var orders = _context.DatabaseAdapter.Execute(r => r.OrderDataRepository.FindByAuftragIds(filteredInvoiceDataSource.Select(item => item.DbEntity.AuftragId).ToList())).ToLookup(item => item.AuftragId);
        CreateFileEntries(failed, filteredInvoiceDataSource, rechnungen, gutschriften, orders);

        if (failed.Count != 0)
        {
            // Only sources collected as failed by CreateFileEntries are written back.
            _context.DatabaseAdapter.Execute(r => r.OrderInvoiceEventRepository.SyncFailedToDatabase(failed));
        }

        _logger.Debug("Beende speichern von Rechnungsdokumenten");
    }

    private void CreateFileEntries(List<ScxOrderInvoiceEvent> failed,
         List<ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>> filteredInvoiceDataSource,
         List<SimpleExternalInvoiceEntity> rechnungen,
         List<SimpleExternalInvoiceCorrectionEntity> gutschriften,
         ILookup<int, ScxAuftragToOrderEntity> orders
        )
    {
        // Tracks sellers already logged so the seller debug message appears once per seller in
        // each call.
        List<string> knownSellerIds = new();

        foreach (var dataSource in filteredInvoiceDataSource)
        {
            try
            {
                // Any type other than UseRechnung is treated as a credit note.
                var documentType = dataSource.DbEntity.Type == ScxInvoiceType.UseRechnung
                    ? DokumentTyp.Rechnung
                    : DokumentTyp.Gutschrift;
                var sellerId = _context.ActiveShops
                                     .FirstOrDefault(shop => shop.ShopScx.ShopId.kShop == dataSource.DbEntity.ShopId)?.ShopScx.SellerId;
                if (!string.IsNullOrEmpty(sellerId) && !knownSellerIds.Contains(sellerId))
                {
                    _logger.Debug("Belegdokumente für Seller " + sellerId + " werden gespeichert.");
                    knownSellerIds.Add(sellerId);
                }
                // A response with no data is marked failed without creating a file or any link.
                if (dataSource.ResponseEntity.Data == null)
                {
                    failed.Add(dataSource.DbEntity);
                    continue;
                }

                // The file is created and uploaded before any link rows are written. If a later
                // step throws, the uploaded file is kept and the source is still marked failed.
                var result = SaveFile(dataSource.ResponseEntity.Data, dataSource.DbEntity.InvoiceNumber, _fileService, out var fileKey);

                var auftragFileEntity = new AuftragFileEntity
                {
                    AuftragId = dataSource.DbEntity.AuftragId,
                    Filename = result.FileName,
                    BenutzerId = BenutzerManager.Current.kAngemeldeterBenutzer,
                    FileId = fileKey.kFile,
                    DokumentTyp = (int)documentType,
                };

                // The Auftrag file link is written for both document types. The invoice and
                // external-document links below depend on matching records.
                _context.DatabaseAdapter.CreateOrUpdate(new[] { auftragFileEntity }.ToList());

                if (documentType == DokumentTyp.Rechnung)
                {
                    // The first order mapping for this Auftrag is passed, or null if there is
                    // none.
                    SaveRechnungFile(rechnungen, dataSource, result, fileKey, (int)documentType, orders[auftragFileEntity.AuftragId].FirstOrDefault());
                }
                if (documentType == DokumentTyp.Gutschrift)
                {
                    SaveInvoiceCorrectionFile(gutschriften, dataSource, fileKey, orders[auftragFileEntity.AuftragId].FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                // An exception in any step is logged and the source is marked failed, then the
                // loop moves on to the next source.
                _logger.Error($"Das Rechnungsdokument zu Rechnung [{dataSource.DbEntity.InvoiceNumber}] und Auftrag {dataSource.DbEntity.OrderId} [{dataSource.DbEntity.AuftragId}]", ex);
                failed.Add(dataSource.DbEntity);
            }
        }
    }

    private void SaveRechnungFile(List<SimpleExternalInvoiceEntity> rechnungen,
                                  ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse> dataSource,
                                  IFile result,
                                  FileKey fileKey,
                                  int documentType,
                                  ScxAuftragToOrderEntity order)
    {
        // Invoice numbers are matched ignoring case with invariant culture. With no match, the
        // method writes neither the invoice file link nor the external document link, although the
        // Auftrag link already exists.
        SimpleExternalInvoiceEntity invoice = rechnungen.FirstOrDefault(item => item.InvoiceNumber.Equals(dataSource.DbEntity.InvoiceNumber, StringComparison.InvariantCultureIgnoreCase));
        if (invoice == null)
        {
            return;
        }

        var auftragFileEntity = new RechnungFileEntity
        {
            Id = 0,
            RechnungId = invoice.InvoiceId,
            Filename = result.FileName,
            BenutzerId = BenutzerManager.Current.kAngemeldeterBenutzer,
            FileId = fileKey.kFile,
            DokumentTyp = documentType,
        };

        _context.DatabaseAdapter.CreateOrUpdate(new[] { auftragFileEntity }.ToList());

        // Without an order mapping, the invoice file link stays but no external document entry is
        // made.
        if (order == null)
        {
            return;
        }


        // Links the file to the order and the invoice. The credit-note id is null.
        _orderToExternalDocumentService.CreateOrUpdate(fileKey.kFile, order.OrderId, invoice.InvoiceId, null);
    }

    private void SaveInvoiceCorrectionFile(List<SimpleExternalInvoiceCorrectionEntity> gutschriften,
                                           ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse> dataSource,
                                           FileKey fileKey,
                                           ScxAuftragToOrderEntity order)
    {
        // Uses the same case-insensitive match against credit notes. Unlike invoices, credit notes
        // get no file-link row of their own, only the external document link below.
        SimpleExternalInvoiceCorrectionEntity invoiceCorrrection = gutschriften.FirstOrDefault(item => item.InvoiceNumber.Equals(dataSource.DbEntity.InvoiceNumber, StringComparison.InvariantCultureIgnoreCase));
        if (invoiceCorrrection == null)
        {
            return;
        }

        if (order == null)
        {
            return;
        }

        // The invoice id is null here and the credit-note id is set, the reverse of the invoice
        // case.
        _orderToExternalDocumentService.CreateOrUpdate(fileKey.kFile, order.OrderId, null, invoiceCorrrection.InvoiceCorrectionId);
    }

    internal static IFile SaveFile(byte[] data,
                                   string invoiceNumber,
                                   IFileService fileService,
                                   out FileKey fileKey)
    {
        // The file is named after the invoice number, stamped with local current time and given
        // the extension "pdf".
        var result = fileService.CreateFile(data, invoiceNumber, DateTime.Now, "pdf");
        // The async upload runs on the thread pool and blocks until it finishes, so the caller's
        // context is not captured. An upload error surfaces as an AggregateException, which the
        // catch in CreateFileEntries handles.
        fileKey = System.Threading.Tasks.Task.Run(() => fileService.UploadFileAsync(result)).Result;
        // The null-forgiving operator only silences the compiler's nullable warning. It does no
        // check at runtime.
        return result!;
    }
}
