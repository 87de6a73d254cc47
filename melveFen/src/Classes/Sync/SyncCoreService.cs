using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.ShopAuftrag;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Keys;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Classes.Sync;
using melveFen.Classes.Sync.Pos;
using melveFen.Classes.Sync.Scx;
using melveFen.Classes.Sync.Vcs;
using melveFen.Classes.UniqueSessionManager;
using melveFen.Models.PropertyProxy.Artikel;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Orders;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Dtos.Universals;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using BO = prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// Facade for the sync jobs: each member either builds a per-call service from its arguments or
    /// resolves one from the dependency resolver, so it holds no state of its own between calls.
    /// </summary>
    public class SyncCoreService : ISyncCoreService
    {
        /// <summary>
        /// Prüft die Lizenz für die POS API und wirft eine Exception, falls keine gültige Lizenz vorhanden ist.
        /// </summary>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <param name="logger">der POS Logger</param>
        public void CheckLicenseAndThrow(int shopId, IDbConnection connection, PosLogger logger)
        {
            var licenseService = new LicenseService(shopId, connection, logger);
            // An invalid licence never returns normally: the check's message is carried inside the
            // thrown exception.
            if (!licenseService.CheckLicense(out var message))
            {
                throw new LicenceValidationException("Lizenz", message);
            }
        }

        /// <summary>
        /// Erstellt oder Updatet den verwendeten Auftrag für POS Orders aus
        /// der POS API.
        /// </summary>
        /// <param name="orderEntity">das Entity für den Auftrag der POS API</param>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <param name="poslogger">der POS Logger</param>
        /// <param name="shopSubShopId">die SubShop ID (falls verfügbar)</param>
        /// <param name="wawiAuftrag">optional: der bestehende Auftrag aus der Wawi</param>
        /// <param name="createPayments">ob die Zahlungen für den Auftrag erstellt werden sollen</param>
        /// <returns>das Ergebnis der Auftrag-Eintragung</returns>
        public IPosResultCommand CreateOrUpdatePosAuftrag(OrderEntity orderEntity, int shopId, IDatabaseConnection connection, PosLogger poslogger, int shopSubShopId, cylatroAuftrag wawiAuftrag = null, bool createPayments = true)
        {
            // A new service is built per call so shop, subshop, connection and logger never leak
            // between orders of different shops.
            var service = new PosOrderCreationService(shopId, connection, poslogger, shopSubShopId);
            return service.CreateOrUpdatePosAuftrag(orderEntity, wawiAuftrag, createPayments);
        }

        /// <summary>
        /// Storniert den in der Wawi verwendeten Auftrag anhand der POS-Bestellnummer aus
        /// der POS API.
        /// </summary>
        /// <param name="orderNumber">die POS-Bestellnummer</param>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <param name="poslogger">der POS Logger</param>
        /// <returns>das Ergebnis der Auftrag-Stornierung</returns>
        public PosBestellungResult CancelPosAuftrag(string orderNumber, int shopId, IDbConnection connection, PosLogger poslogger)
        {
            // Cancellation works on the POS order number alone; finding the matching Wawi order is
            // left to the cancel service.
            var service = new CancelPosOrderService(shopId, connection, poslogger);
            return service.Cancel(orderNumber);
        }

        /// <summary>
        /// Bezahlt den im System verwendeten Auftrag für POS Orders anhand der Auftrag-ID.
        /// </summary>
        /// <param name="orderEntity">das Entity für den Auftrag der POS API</param>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="auftragKey">der Wawi-Key für den Auftrag</param>
        /// <param name="logger">der POS Logger</param>
        /// <param name="shopSubShopId">die SubShop ID (falls verfügbar)</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <returns>das Ergebnis der Bezahlung</returns>
        public PosBestellungResult PayWawiAuftrag(OrderEntity orderEntity, int shopId, int auftragKey, PosLogger logger, int shopSubShopId, IDatabaseConnection connection)
        {
            // A fresh update service is built for each payment, carrying the subshop id along with
            // the shop id.
            var service = new PosOrderUpdateService(logger, shopId, connection, shopSubShopId);
            return service.PayAuftrag(orderEntity, auftragKey);
        }

        /// <summary>
        /// Liefert den im System verwendeten Auftrag für POS Orders anhand der Auftrag-ID.
        /// </summary>
        /// <param name="orderEntity">das Entity für den Auftrag der POS API</param>
        /// <param name="shopId">die Shop ID</param>
        /// <param name="auftrag">der Wawi-Auftrag</param>
        /// <param name="logger">der POS Logger</param>
        /// <param name="shopSubShopId">die SubShop ID (falls verfügbar)</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <returns>das Ergebnis der Lieferung</returns>
        public PosBestellungResult DeliverWawiAuftrag(OrderEntity orderEntity, int shopId, cylatroAuftrag auftrag, PosLogger logger, int shopSubShopId, IDatabaseConnection connection)
        {
            // Delivery takes the already loaded Wawi order instead of a key, so the caller must
            // pass an order read through the same connection context.
            var service = new PosOrderUpdateService(logger, shopId, connection, shopSubShopId);
            return service.DeliverAuftrag(orderEntity, auftrag);
        }

        /// <summary>
        /// Prüft ob Zahlungen für Aufträge existieren.
        /// </summary>
        /// <param name="transaktionsId">die Transaktions-ID</param>
        /// <param name="auftragKey">der Wawi-Key für den Auftrag</param>
        /// <param name="offenerAuftragswert">der offene Auftragswert (Ausgabeparameter)</param>
        /// <param name="zahlungKey">der Zahlungs-Key (Ausgabeparameter)</param>
        /// <returns>true falls die Zahlung existiert, andernfalls false</returns>
        public bool CheckZahlungExists(string transaktionsId, int auftragKey, out decimal offenerAuftragswert, out ZahlungKey zahlungKey)
        {
            { var _di_result = this.GetDependencyResolver().GetInstance<IZahlungenActionService>().CheckZahlungExists(transaktionsId, new VerkaufAuftragKey(auftragKey), out offenerAuftragswert, out zahlungKey); return _di_result; }
        }

        /// <summary>
        /// Erstellt eine neue Zahlung in der Datenbank.
        /// </summary>
        /// <param name="zahlung">das Zahlungsobjekt</param>
        /// <param name="auftragKey">der Auftragschlüssel</param>
        /// <param name="offenerAuftragswert">der offene Auftragswert</param>
        /// <param name="voucherEinloesungen">die Voucher-Einlösungen</param>
        /// <returns>die ID der erstellten Zahlung oder 0</returns>
        public int CreateZahlung(cylatroZahlung zahlung, int auftragKey, decimal offenerAuftragswert, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesungen)
        {
            // The builder and the create call come from the same action service instance so the
            // copied model matches the service that saves it.
            var actionService = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();
            var zahlungBuilder = actionService.GetZahlungBuilder();
            var model = zahlungBuilder.CopyFromCylatroZahlung(zahlung, voucherEinloesungen);
            // The payment is saved with the PAF light override set, and the caller's open order
            // value is used as given rather than reread.
            var result = actionService.CreateNewZahlungSynchronised(model, new VerkaufAuftragKey(auftragKey), offenerAuftragswert, false, overridePafAmpel: true);
            // Errors surface as exceptions here, so the zero return below only means that no
            // matching payment was saved.
            result.ThrowOnError();
            // Inactive PayPal references and voucher redemptions are skipped, so the returned key
            // is the first real payment; if only those were saved, or nothing was saved, the
            // result is 0.
            return result.SavedZahlungen?.FirstOrDefault(item => item.Zahlungstyp != Zahlungstyp.InaktivePayPalReference && item.Zahlungstyp != Zahlungstyp.VoucherEinloesung)?.ZahlungKey.kZahlung ?? 0;
        }

        /// <summary>
        /// Erstellt Aufträge zu den Bestellungen aus dem Shop.
        /// </summary>
        /// <param name="inetBestellungIds">die Liste der Inet-Bestellungsids</param>
        /// <param name="shopId">die Shop-ID</param>
        /// <param name="istAbgleich">ob es sich um einen Abgleich handelt</param>
        /// <param name="logger">der DbeS Logger</param>
        /// <param name="xElement">das Xml-Element für die Bestellung</param>
        public void CreateBestellungShop(List<int> inetBestellungIds, int shopId, bool istAbgleich, DbeSLogger logger, XElement xElement)
        {
            // In a reconciliation run the operations without GUI are used so no dialog can block
            // an unattended sync; otherwise the GUI variant is taken.
            var shopAuftragService = this.GetDependencyResolver().GetInstance<IShopAuftragService>();
            var auftragsOperationen = istAbgleich
                ? this.GetDependencyResolver().GetInstance<IShopAuftragOperationenWithoutGui>()
                : (IShopAuftragOperationen)this.GetDependencyResolver().GetInstance<IShopAuftragOperationenWithGui>();

            // One connection is shared by all duplicate checks in the loop and disposed when the
            // method ends.
            using var connection = DB.ConnectionFactory();

            foreach (var kInetBestellung in inetBestellungIds)
            {
                var inetBestellungsKey = new InetBestellungKey(kInetBestellung);
                var shopKey = new ShopKey(shopId);
                logger.Debug($"Erstelle Auftrag zu InetBestellungId {kInetBestellung}");

                // Reset for every order so an XML element found for an earlier order is never
                // logged for this one.
                XElement failedOrderXml = null;

                // Looking up the order XML is best effort: a tbestellung element without a
                // kBestellung attribute throws here, is logged, and does not stop the order from
                // being created.
                try
                {
                    if (xElement != null)
                    {
                        failedOrderXml = xElement.Elements("tbestellung")
                            .FirstOrDefault(item => item.Attribute("kBestellung").Value.Equals(kInetBestellung.ToString(), StringComparison.InvariantCultureIgnoreCase));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error($"XElement konnte nicht ermittelt werden zur Bestellung {kInetBestellung}.", ex);
                }

                try
                {
                    VerkaufAuftragKey auftragKey = default;
                    // After a successful create the shop order is deleted so the next run cannot
                    // import it a second time.
                    if (shopAuftragService.TryCreateAuftrag(inetBestellungsKey, shopKey, auftragsOperationen, logger, out auftragKey))
                    {
                        shopAuftragService.InetBestellungLoeschen(inetBestellungsKey, shopKey);
                        logger.Information($"Auftrag (Id: {auftragKey.kAuftrag}) zur InetBestellungId {kInetBestellung} erstellt.");
                        continue;
                    }

                    // If creation failed but an order with this shop order id and shop already
                    // exists, an earlier run must have created it, so the leftover shop order is
                    // removed as well.
                    if (WawiOrderExists(shopId, connection, kInetBestellung))
                    {
                        logger.Warning($"Auftrag zur InetBestellungId {kInetBestellung} wurde bereits erstellt. InetBestellung wird gelöscht.");
                        shopAuftragService.InetBestellungLoeschen(inetBestellungsKey, shopKey);
                        continue;
                    }

                    // When the order XML is known it is written to the error log to help diagnose
                    // the failure; the shop order is kept so a later run can try again.
                    if (failedOrderXml != null)
                    {
                        logger.Error($"Auftrag zur InetBestellungId {kInetBestellung} konnte nicht erstellt werden.", failedOrderXml);
                        continue;
                    }

                    logger.Warning($"Auftrag zur InetBestellungId {kInetBestellung} konnte nicht erstellt werden.");
                }
                catch (Exception exception)
                {
                    if (failedOrderXml != null)
                    {
                        logger.Error($"Auftrag zur InetBestellungId {kInetBestellung} konnte nicht erstellt werden.", exception);
                        logger.Error($"Auftrag zur InetBestellungId {kInetBestellung} konnte nicht erstellt werden.", failedOrderXml);
                    }
                    else
                    {
                        logger.WarningExtendedMessage($"Auftrag zur InetBestellungId {kInetBestellung} konnte nicht erstellt werden.", exception.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Prüft, ob ein Wawi-Auftrag für die gegebene InetBestellungsId existiert.
        /// </summary>
        /// <param name="shopId">die Shop-ID</param>
        /// <param name="connection">die Datenbankverbindung</param>
        /// <param name="kInetBestellung">die InetBestellungsId</param>
        /// <returns>true falls bereits ein Auftrag existiert</returns>
        private static bool WawiOrderExists(int shopId, System.Data.SqlClient.SqlConnection connection, int kInetBestellung)
        {
            // Matches on both shop order id and shop because the same shop order id can occur in
            // different shops.
            var count = connection.ExecuteScalar<int>(@"SELECT COUNT(*)
FROM Verkauf.tAuftrag 
WHERE tAuftrag.kShopauftrag = @ShopauftragId
	AND tAuftrag.kShop = @ShopId",
                new { ShopauftragId = kInetBestellung, ShopId = shopId });

            return count > 0;
        }

        /// <summary>
        /// Prüft ob der aktuelle Benutzer ein bestimmtes Recht hat.
        /// </summary>
        /// <param name="eRecht">das zu prüfende Recht</param>
        /// <returns>true falls der Benutzer das Recht hat</returns>
        public bool CheckRecht(BenutzerRecht eRecht)
        {
            return Rechte.Instance.CheckRecht(eRecht);
        }

        /// <summary>
        /// prüft ob eine Lizenz mit mehreren Shops (FN1480) vorliegt
        /// </summary>
        /// <returns>true bei Multishop-Lizenz</returns>
        public async Task<bool> HasMultishopLicenseAsync(CancellationToken cancellationToken = default)
        {
            { var _di_result = ((LicenseResponse)
                 (await this.GetDependencyResolver().GetInstance<ILicenseService>().RequestAsync(new MultishopRequest().Quiet(), cancellationToken).ConfigureAwait(false))).IsValid; return _di_result; }
        }

        /// <summary>
        /// Ruft den Status des Shop-Abgleich-Workers ab.
        /// </summary>
        /// <returns>der aktive Status des Workers</returns>
        public bool GetShopAbgleichWorkerAktiv()
        {
            return UniqueAbgleichSessionManager.Instance.GetShopAbgleichWorkerAktiv();
        }

        /// <summary>
        /// Versucht eine Shopabgleich-Session zu betreten.
        /// </summary>
        /// <returns>ein IDisposable-Token zum Beenden der Session</returns>
        public IDisposable TryEnterShopabgleichSession()
        {
            return UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.Shopabgleich);
        }

        /// <summary>
        /// Versucht eine ScxAbgleich-Session zu betreten.
        /// </summary>
        /// <returns>ein IDisposable-Token zum Beenden der Session</returns>
        public IDisposable TryEnterScxAbgleichSession()
        {
            return UniqueAbgleichSessionManager.Instance.TryEnter(UniqueAbgleichSessionManager.SessionTypes.ScxAbgleich);
        }

        /// <summary>
        /// Ruft den Kontext des ScxAbgleich-Session-Typs ab.
        /// </summary>
        /// <returns>der Sessiontyp-Kontext als string</returns>
        public string GetScxSessionTypeContext()
        {
            return EnumReader.GetDisplayName(UniqueAbgleichSessionManager.SessionTypes.ScxAbgleich);
        }

        /// <summary>
        /// Prüft ob die WorkerSession gültig ist.
        /// </summary>
        /// <returns>true falls die WorkerSession gültig ist</returns>
        public bool IsWorkerSessionValid()
        {
            return UniqueAbgleichSessionManager.IsSessionValid(UniqueAbgleichSessionManager.SessionTypes.Worker20);
        }

        /// <summary>
        /// Rendert ein Template für SCX-Attribute.
        /// </summary>
        /// <param name="template">das zu rendernde Template</param>
        /// <param name="artikel">der Cylatro-Artikel</param>
        /// <returns>das Render-Ergebnis</returns>
        public IRenderResult RenderScxAttributes(string template, jallaZa artikel)
        {
            return Template.RenderAndThrow(template, new ScxRenderData(new Artikel(artikel)));
        }

        /// <summary>
        /// Storniert eine Rechnung.
        /// </summary>
        /// <param name="rechnungIds">die Rechnungs-IDs</param>
        /// <param name="connection">die Datenbankverbindung</param>
        public void CancellInvoice(IEnumerable<int> rechnungIds, IDatabaseConnection connection)
        {
            var duplicateService = new VcsInvoiceDuplicateService(connection);
            duplicateService.CancellInvoice(rechnungIds);
        }

        /// <summary>
        /// Versucht die Zahlungsdaten für Gutscheine abzurufen.
        /// </summary>
        /// <param name="zahlungsartId">die Zahlungsart-ID (Ausgabeparameter)</param>
        /// <param name="zahlungsartName">der Zahlungsart-Name (Ausgabeparameter)</param>
        /// <returns>true falls die Daten abgefragt wurden</returns>
        public bool TryGetVoucherZahlungsdaten(out int zahlungsartId, out string zahlungsartName)
        {
            var dependencyResolver = this.GetDependencyResolver();
            var zahlungsart = dependencyResolver.GetInstance<IVoucherCloudService>().GetZahlungsartKeyFromClient();
            if (zahlungsart.IsNullOrNew())
            {
                zahlungsartId = 0;
                zahlungsartName = null;
                return false;
            }

            zahlungsartId = zahlungsart.kZahlungsart;
            zahlungsartName = dependencyResolver
                        .GetInstance<IZahlungenActionService>()
                        .GetZahlungsartModel(zahlungsart)?
                        .ZahlungsartName;
            return true;
        }

        /// <summary>
        /// Speichert die SCX-Rechnungsdatei.
        /// </summary>
        /// <param name="dataSource">die Datenquelle</param>
        /// <param name="context">der SCX-Sync-Kontext</param>
        public void SaveScxInvoiceFile(IList<ScxStepDataSource<ScxOrderInvoiceEvent, ScxInvoiceDownloadRequest, ScxBinaryResponse>> dataSource, ScxContext context)
        {
            var service = new ScxOrderInvoiceService(context);
            service.SaveInvoiceFile(dataSource);
        }

        /// <summary>
        /// Erstellt eine Rechnung für einen Auftrag.
        /// </summary>
        /// <param name="auftragKey">der Auftrag-Key</param>
        /// <param name="context">der SCX-Sync-Kontext</param>
        public void CreateInvoice(VerkaufAuftragKey auftragKey, ScxContext context)
        {
            this.GetDependencyResolver().GetInstance<IRechnungCreateService>().CreateRechnung(auftragKey);
        }
    }
}
