using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Services.Scx;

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

    /// <summary>Creates the Wawi's order of the till's order (or writes it anew into <paramref name="wawiAuftrag"/>) and runs its order steps; a till's order imported already is answered with a warning.</summary>
    IPosResultCommand CreateOrUpdatePosAuftrag(OrderEntity orderEntity, int shopId, CYLATRO.Database.IDatabaseConnection connection, PosLogger poslogger, int shopSubShopId, prireTec.classes.solsaTec.Verkauf.cylatroAuftrag wawiAuftrag = null, bool createPayments = true);

    /// <summary>Cancels the Wawi's order of the till's order number in the shop.</summary>
    PosBestellungResult CancelPosAuftrag(string orderNumber, int shopId, IDbConnection connection, PosLogger poslogger);

    /// <summary>Books the till's payments of the order on the Wawi's order <paramref name="auftragKey"/>, then creates and puts out its invoice as the till asks.</summary>
    PosBestellungResult PayWawiAuftrag(OrderEntity orderEntity, int shopId, int auftragKey, PosLogger logger, int shopSubShopId, CYLATRO.Database.IDatabaseConnection connection);

    /// <summary>Delivers the Wawi's order of the till's order from the POS shop's stock.</summary>
    PosBestellungResult DeliverWawiAuftrag(OrderEntity orderEntity, int shopId, prireTec.classes.solsaTec.Verkauf.cylatroAuftrag auftrag, PosLogger logger, int shopSubShopId, CYLATRO.Database.IDatabaseConnection connection);

    /// <summary>Whether the order holds a payment with the transaction id: its key, and the order's open value.</summary>
    bool CheckZahlungExists(string transaktionsId, int auftragKey, out decimal offenerAuftragswert, out ZahlungKey zahlungKey);

    /// <summary>Saves the payment on the order: the key of the payment saved, 0 where none that pays was saved.</summary>
    int CreateZahlung(prireTec.classes.solsaTec.cylatroZahlung zahlung, int auftragKey, decimal offenerAuftragswert, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesungen);

    /// <summary>Whether the licence of several shops is granted.</summary>
    Task<bool> HasMultishopLicenseAsync(CancellationToken cancellationToken = default);

    /// <summary>The payment method that the voucher cloud names for vouchers redeemed, with its name; false where it names none.</summary>
    bool TryGetVoucherZahlungsdaten(out int zahlungsartId, out string zahlungsartName);

    /// <summary>Renders an SCX attribute template for the article; an error of the template is thrown.</summary>
    prireTec.Templates.IRenderResult RenderScxAttributes(string template, prireTec.classes.solsaTec.jallaZa artikel);

    /// <summary>Keeps the SCX invoice and credit note documents downloaded in a run with their orders; one that cannot be kept is kept for the next run.</summary>
    void SaveScxInvoiceFile(IList<ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>> dataSource, ScxContext context);

    /// <summary>Creates and saves the invoice of the order of an SCX sync run.</summary>
    void CreateInvoice(VerkaufAuftragKey auftragKey, ScxContext context);
}
