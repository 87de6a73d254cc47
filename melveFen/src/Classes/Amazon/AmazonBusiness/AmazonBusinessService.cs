/*
 * Turns a stored Amazon order record into a sales order. It first skips records that need no
 * transfer, takes a database lock on the record and resolves the platform. It then creates or
 * updates the customer and addresses, builds the order model with item, shipping, promotion and
 * gift-wrap lines, and saves it. For orders treated as shipped it also writes a delivery note, a
 * package and per-position shipment records. ErstelleBestellung is the entry point and writes the
 * record's nStatus back in a finally block. WriteSplitbestellungKeys is separate: it links orders
 * whose external numbers differ only by a "_N" suffix.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using melveFen.Classes.Amazon.AmazonBusiness.Converter;
using melveFen.Classes.Amazon.Buchungsdaten.AmazonModusService;
using melveFen.Classes.Amazon.Fulfillment;
using melveFen.Classes.Amazon.Resources;
using melveFen.Classes.Tools;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Entities;
using CYLATRO.Entities.Verkauf.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using prireTec.Tools;
using cyteVo;
using static mellaRel.defines;
using CYLATRO.Database;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Keys;
using CYLATRO.Wawi.Contracts.Ui;
using CYLATRO.Wawi.CoreConnector.Contracts.Amazon.AmazonBusiness;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Orders;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Versand;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Orders;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Exceptions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using ArtikelKey = CYLATRO.Data.Contracts.Keys.ArtikelKey;
using FirmaKey = CYLATRO.Data.Contracts.Keys.FirmaKey;
using LieferscheinKey = CYLATRO.Data.Contracts.Keys.LieferscheinKey;
using PlattformKey = CYLATRO.Data.Contracts.Keys.PlattformKey;
using VersandartKey = CYLATRO.Data.Contracts.Keys.VersandartKey;
using ZahlungsartKey = CYLATRO.Data.Contracts.Keys.ZahlungsartKey;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using static prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Each instance resolves its collaborators once in the constructor and caches the platform
    /// list, so one instance can serve many order transfers without re-reading platforms.
    /// </summary>
    public class AmazonBusinessService : CYLATRO.Wawi.CoreConnector.Contracts.Amazon.AmazonBusiness.IAmazonBusinessService
    {
        /// <summary>
        /// Used only to find the shipping method named "FBA - " plus the carrier reported on a
        /// fulfilled order position.
        /// </summary>
        private readonly melveFen.Classes.Sync.VersandartProvider _versandartProvider;

        private readonly IAmazonPlattformService _plattformService;
        /// <summary>
        /// Lazily filled by GetPlattformen on first use and then reused for the lifetime of this
        /// instance, so platforms added later are not seen by the same instance.
        /// </summary>
        private List<IAmazonPlattform> _plattformen;
        private readonly IDatabaseConnection _connection;
        private readonly IAmazonVersandadresseService _versandadressenService;
        /// <summary>
        /// Not readonly because InitFeatureFlags assigns it on demand; it stays null when no
        /// IFeatureFlagService is registered, and ErstelleVersand checks for that.
        /// </summary>
        private IFeatureFlagService _featureFlagService;
        private readonly IAmazonKundengruppenService _kundengruppenService;
        private readonly IMarketplaceTaxService _marketplaceTaxService;
        private readonly IAmazonAuftragService _amazonAuftragService;

        /// <summary>
        /// Services come from two sources, GetDependencyResolver and DiContainer.Instance, and both
        /// connections come from DbConnectionManager.Current, so a current connection manager must
        /// exist before this service is constructed.
        /// </summary>
        public AmazonBusinessService()
        {
            _plattformService = this.GetDependencyResolver().GetInstance<IAmazonPlattformService>();

            _versandartProvider = new Sync.VersandartProvider(DbConnectionManager.Current.GetDbConnection());
            _connection = DbConnectionManager.Current.GetDatabaseConnection();
            _versandadressenService = this.GetDependencyResolver().GetInstance<IAmazonVersandadresseService>();
            _kundengruppenService = this.GetDependencyResolver().GetInstance<IAmazonKundengruppenService>();
            _marketplaceTaxService = this.GetDependencyResolver().GetInstance<IMarketplaceTaxService>();
            _amazonAuftragService = DiContainer.Instance.GetInstance<IAmazonAuftragService>();
        }
      
        /// <summary>
        /// The ??= assignment queries the platform service only while the cache is null; if
        /// GetPlattforms returns null, the next call queries again.
        /// </summary>
        private List<IAmazonPlattform> GetPlattformen()
        {
            return _plattformen ??= _plattformService.GetPlattforms();
        }

        /// <summary>
        /// Asks AmazonModusService whether the invoice for this record is locked, persists that on
        /// the record, and then marks the order model as read-only with an external invoice. The
        /// flag is only ever set to true here, so a record flagged in an earlier run is still
        /// treated as locked even when LockInvoice now returns false.
        /// </summary>
        private void FlagAmazonBestellung(
          cylatroPf_amazon_bestellung oPfAmazonBestellung,
          IAuftragModel auftrag,
          miroDex amazonKonto)
        {
            // validate that we need the invoice
            AmazonModusService amazonModusService = new AmazonModusService(amazonKonto, _connection);
            if (amazonModusService.LockInvoice(oPfAmazonBestellung))
            {
                oPfAmazonBestellung.nIsAmazonInvoice = true;
                oPfAmazonBestellung.Save();
            }

            // Checked after the possible save, so both a fresh lock and a previously stored flag
            // lead to the marking below.
            if (!oPfAmazonBestellung.nIsAmazonInvoice)
            {
                return;
            }

            // These values are stored with the order because CreateOrder calls this before Save;
            // IstExterneRechnung differing from Nein later keeps the delivery-note branch from
            // running unless the Amazon status is shipped.
            auftrag.Auftrag.IstReadOnly = ReadOnlyTyp.IstInvoiceLocked;
            auftrag.Auftrag.IstExterneRechnung = ExterneRechnungTyp.JaNurRechnungExtern;
        }

        /// <summary>
        /// Public entry point; exceptions thrown by CreateOrder, such as SolvableAmazonException
        /// for a missing company, still reach the caller after the status has been written.
        /// </summary>
        public ErstelleBestellungResult ErstelleBestellung(
          cylatroPf_amazon_bestellung pfAmazonBestellung)
        {
            try
            {
                return CreateOrder(pfAmazonBestellung);
            }
            finally
            {
                // Runs on every return path, including those that set nStatus to 40 for a missing
                // currency or a tax error, so the Amazon order service always receives the status
                // CreateOrder left on the record.
                SetOrderStatus(pfAmazonBestellung);
            }
        }

        /// <summary>
        /// Writes the record's current nStatus through the Amazon order service; any failure is
        /// only logged with the record's kUser so it cannot mask the result or exception of
        /// CreateOrder.
        /// </summary>
        private void SetOrderStatus(
            cylatroPf_amazon_bestellung pfAmazonBestellung)
        {
            try
            {
                _amazonAuftragService.SetOrderStatus(new AmazonAuftragKey(pfAmazonBestellung.kAmazonBestellung), pfAmazonBestellung.nStatus);
            }
            catch (Exception ex)
            {
                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, "Error", ex.Message);
            }
        }

        /// <summary>
        /// Runs cheap guards first, then takes a lock, and only then writes customers, addresses
        /// and the order; each failure after the lock is reported as a result rather than thrown,
        /// except the missing-company case.
        /// </summary>
        private ErstelleBestellungResult CreateOrder(cylatroPf_amazon_bestellung pfAmazonBestellung)
        {
            // Fulfillment orders, multichannel orders and order ids starting with "S0" are
            // reported as successful without creating anything.
            if (pfAmazonBestellung.kFulfillmentAuftrag > 0 ||
                pfAmazonBestellung.nIsMultichannelOrder ||
                pfAmazonBestellung.cOrderId.StartsWith("S0"))
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich, null);
            }

            // Status comparisons here are exact and case-sensitive, so "pending" in lower case
            // would not be caught by this guard.
            if (pfAmazonBestellung.cOrderStatus == "Pending")
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.PendingOrder, null);
            }

            if (pfAmazonBestellung.cOrderStatus == "Canceled")
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CanceledOrder, null);
            }

            // A record with nStatus 20 is reported as already transferred without checking for an
            // existing order.
            if (pfAmazonBestellung.nStatus == 20)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.TransferredToCylatro, null);
            }

            // Records without positions are rejected before any lock is taken or any customer is
            // written.
            if (!pfAmazonBestellung.Positionen.Any())
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.NoOrderPositions, null);
            }

            // An order already linked to the record also counts as transferred, which prevents a
            // second order for the same record.
            if (pfAmazonBestellung.GetAuftrag() != null)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.TransferredToCylatro, null);
            }

            // The stored procedure reports through the ref argument whether the lock on
            // kAmazonBestellung was obtained; the value 50 is passed as it stands. A thrown
            // exception is logged and treated like a refused lock.
            bool? nullable = false;
            try
            {
                StoredProcedures.Amazon_spSetBestelluebernahmeSperre(new int?(pfAmazonBestellung.kAmazonBestellung),
                    new int?(50), ref nullable, null);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, "Error", ex.Message);
                nullable = false;
            }

            // A null or false answer aborts with LockObtainError before any data is written.
            if (!nullable.HasValue || !nullable.Value)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.LockObtainError, null);
            }

            // Stays empty unless the FBA branch below finds a tracking number; it is passed to
            // ErstellePaket as the package's ident code.
            string trackingNumber = string.Empty;
            IAmazonPlattform platform = null;
            // The platform is chosen by the first rule that matches: the marketplace id, then a
            // platform name contained in cSalesChannel, then a platform name the buyer email ends
            // with, and finally the Amazon_DE platform. Matches use FirstOrDefault, so the order
            // of the cached list decides ties.
            var plattformKey = _plattformService.GetPlattformByMarketplaceId(pfAmazonBestellung.cMarketplaceId);

            if (!plattformKey.IsNew())
            {
                // A new (unsaved) key means the marketplace id is unknown, so the list is not
                // searched with it.
                platform = GetPlattformen().FirstOrDefault(item => item.PlattformKey == plattformKey);
            }

            if (platform == null && !string.IsNullOrWhiteSpace(pfAmazonBestellung.cSalesChannel))
            {
                // Case-insensitive substring test: a platform named "shop.example" matches a
                // channel "Shop.Example", and also any longer channel containing that text.
                platform = GetPlattformen().FirstOrDefault(item =>
                    pfAmazonBestellung.cSalesChannel.Contains(item.Name, StringComparison.InvariantCultureIgnoreCase));
            }

            if (platform == null && !string.IsNullOrWhiteSpace(pfAmazonBestellung.cBuyerEmail))
            {
                // Only the end of the address is compared, so the platform name has to be a suffix
                // such as a domain part of the buyer email.
                platform = GetPlattformen().FirstOrDefault(item =>
                    pfAmazonBestellung.cBuyerEmail.EndsWith(item.Name, StringComparison.InvariantCultureIgnoreCase));
            }

            // Last fallback before giving up; it fails only when no Amazon_DE platform is
            // configured either.
            if (platform == null)
            {
                platform = GetPlattformen().FirstOrDefault(item => item.Plattform == CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform.Amazon_DE);
            }

            // Logged and returned as a custom error carrying the order id; nothing has been
            // written to the database yet at this point.
            if (platform == null)
            {
                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, "Bestellung", "Bestellübernahme Fehlerhaft", "[" + pfAmazonBestellung.cOrderId + "]Es konnte keine Plattform ermittelt werden");
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured, new Exception("[" + pfAmazonBestellung.cOrderId + "]Es konnte keine Plattform ermittelt werden"));
            }

            // Loaded by the record's kUser; its fields supply the company, user, payment type,
            // shipping-method ids, note template and the options read further down.
            miroDex user = new miroDex();
            user.fillFromDB(pfAmazonBestellung.kUser);

            // Stays an empty key for non-B2B orders; ChangeKunde later uses it only when
            // kKundenGruppe is above zero and otherwise falls back to the customer's own group.
            var kundengruppenKey = new KundenGruppeKey();
            if (pfAmazonBestellung.nB2B)
            {
                kundengruppenKey = _kundengruppenService.GetB2BKundengruppe(platform.PlattformKey, new AmazonUserKey(pfAmazonBestellung.kUser));
            }

            // The customer is filled from the order with the platform's language; whether it
            // already exists shows in kKunde, which the VAT update below relies on.
            cylatroKunde oKunde = new cylatroKunde();
            oKunde.fillFromAmazonBestellung(pfAmazonBestellung, kundengruppenKey, platform.SpracheKey.kSprache);
            // This call inserts a new customer, so kKunde is only guaranteed to be set after it;
            // the address inserts below depend on that.
            try
            {
                UpdateCustomerVatIdFromAmazonOrder(oKunde, pfAmazonBestellung);
            }
            catch (Exception exception1)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured,
                    exception1);
            }

            // The billing address takes the customer's VAT id so that the tax calculation on the
            // order sees the same id as the customer.
            cylatroAdresse oRechnunsAdresse = new cylatroAdresse();
            oRechnunsAdresse.FillAsBillingAddress(pfAmazonBestellung);
            oRechnunsAdresse.cUSTID = oKunde.cUSTID;
            // The address snapshot for the order model is taken before kKunde is assigned below;
            // only the database rows carry the customer link.
            var billingAddress = Adressen.AdressfelderObject.CreateFromCylatroAdresse(oRechnunsAdresse);

            cylatroAdresse oLieferadresse = new cylatroAdresse();
            oLieferadresse.FillAsShippingAddress(pfAmazonBestellung);
            oLieferadresse.cUSTID = oKunde.cUSTID;
            var shippingAddress = Adressen.AdressfelderObject.CreateFromCylatroAdresse(oLieferadresse);
            try
            {
                // The shipping address is inserted whenever it has no kAdresse yet, whereas the
                // billing address is inserted only if the customer has no billing address on file.
                oLieferadresse.kKunde = oKunde.kKunde;
                if (oLieferadresse.kAdresse == 0)
                {
                    oLieferadresse.insertInDB();
                }

                cylatroAdresse rechnungsAdresse = cylatroKunde.GetRechnungsAdresse(oKunde.kKunde);
                if (rechnungsAdresse == null)
                {
                    oRechnunsAdresse.kKunde = oKunde.kKunde;
                    if (oRechnunsAdresse.kAdresse == 0)
                    {
                        oRechnunsAdresse.insertInDB();
                    }
                }
            }
            catch (Exception exception2)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured,
                    exception2);
            }
            // Resolved per call; the same service instance builds, fills and saves the order model
            // below.
            var verkaufAuftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
            var auftrag = verkaufAuftragService.CreateModel(Auftragstyp.Auftrag);
            // Only the first position's ship country is tried, then the record's cVersandlandISO,
            // then the country of the user's company; an empty first entry falls through even when
            // later positions carry a country.
            var deliveryCountry = pfAmazonBestellung.Positionen.Select(pos => pos.cShipCountry).FirstOrDefault();
            if (string.IsNullOrEmpty(deliveryCountry))
            {
                deliveryCountry = pfAmazonBestellung.cVersandlandISO;
            }

            if (string.IsNullOrEmpty(deliveryCountry))
            {
                // This lookup happens before the company id is checked below, so a user with
                // kFirma 0 is still looked up here.
                deliveryCountry = new cylatroFirma(user.kFirma).cLandISO;
            }

            // Thrown instead of returned so the caller can show a dialog; the customer and
            // addresses written above remain in the database.
            if (user.kFirma <= 0)
            {
                throw new SolvableAmazonException(AmazonCoreResources.Amazon_BestellungUebernehmen_Fehlerdialog_FirmaNichtGefunden_Titel,
                    string.Format(AmazonCoreResources.Amazon_BestellungUebernehmen_Fehlerdialog_FirmaNichtGefunden_Message, user.cName));
            }

            // Setting the company recalculates taxes for the delivery country; when that country's
            // currency is missing, the record gets nStatus 40 and the country is returned in
            // FurtherInformation.
            try
            {
                verkaufAuftragService.ChangeFirma(auftrag, new FirmaKey(user.kFirma), deliveryCountry,
                    SteuernNeuBerechnenType.Ja);
            }
            catch (WaehrungMissingException)
            {
                pfAmazonBestellung.nStatus = 40;
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.WaehrungFehlt, null)
                {
                    FurtherInformation = deliveryCountry
                };
            }

            // Uses the B2B group when one was found, otherwise the group stored on the customer.
            verkaufAuftragService.ChangeKunde(
                auftrag,
                new KundeKey(oKunde.kKunde),
                oKunde.cKundenNr,
                kundengruppenKey.kKundenGruppe > 0 ? kundengruppenKey : new KundenGruppeKey(oKunde.kKundenGruppe));

            // Both address changes recalculate taxes, so they must run after the company and
            // customer are set.
            verkaufAuftragService.ChangeRechnungsadresse(auftrag, billingAddress, SteuernNeuBerechnenType.Ja);
            verkaufAuftragService.ChangeLieferadresse(auftrag, shippingAddress, SteuernNeuBerechnenType.Ja);
            auftrag.Auftrag.ExterneAuftragsnummer = pfAmazonBestellung.cOrderId;

            auftrag.Auftrag.AmazonUserKey = new AmazonUserKey(pfAmazonBestellung.kUser);
            auftrag.Auftrag.PlattformKey = platform.PlattformKey;
            auftrag.Auftrag.SpracheKey = platform.SpracheKey;
            // Falls back to the user logged in to this session when the record's user has no
            // kBenutzer.
            auftrag.Auftrag.BenutzerKey = user.kBenutzer == 0
                ? new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer)
                : new BenutzerKey(user.kBenutzer);

            auftrag.Auftrag.ExternesAuftragsdatum = new DateTime?(pfAmazonBestellung.dPurchaseDate);
            auftrag.Auftrag.WaehrungIso = pfAmazonBestellung.cCurrency;
            auftrag.Auftrag.Kundenauftragsnummer = pfAmazonBestellung.cKundenauftragsnummer;
            auftrag.Auftrag.PremiumVersand = pfAmazonBestellung.nPrime;
            // Joins the five delivery-preference fields with blank lines; null fields count as
            // empty, so only outer whitespace disappears with Trim. With only cBusinessHours set
            // to "Mo-Fr" the result is "Mo-Fr", while two set fields that are not adjacent keep
            // the extra empty lines between them.
            string text = string.Join(Environment.NewLine + Environment.NewLine, pfAmazonBestellung.cDropOffLocation,
                pfAmazonBestellung.cAddressInstruction, pfAmazonBestellung.cBusinessHours,
                pfAmazonBestellung.cExceptionDates, pfAmazonBestellung.cClosingDates).Trim();
            if (text.Length > 0)
            {
                auftrag.Texte.Hinweis =
                    $"{AmazonCoreResources.Amazon_BestellungUebernehmen_Lieferpraeferenzen}:{Environment.NewLine}{Environment.NewLine}{text}";
            }

            // The currency factor is applied only when the currency row has a positive factor;
            // otherwise the model keeps the factor it already had.
            var waehrung = new cylatroWaehrung();
            waehrung.fillByISO(pfAmazonBestellung.cCurrency);
            if (waehrung.fFaktor > 0.0)
            {
                auftrag.Auftrag.Faktor = (decimal)waehrung.fFaktor;
            }

            // The note template replaces <NR> with the order id, <FBA> with "FBA " for fulfilled
            // orders or nothing, and <PCODE> with the platform's code; for example "<FBA>Order
            // <NR>" on order 123 fulfilled by Amazon gives "FBA Order 123".
            if (user.nAnmerkung > 0 && !string.IsNullOrEmpty(user.cAnmerkung))
            {
                string str1 = string.Empty;
                if (pfAmazonBestellung.nFBA == 1)
                {
                    str1 = "FBA ";
                }

                string str2 = user.cAnmerkung;
                string str3 = str2.Replace("<NR>", pfAmazonBestellung.cOrderId).Replace("<FBA>", str1)
                    .Replace("<PCODE>", platform.AnmerkungCode);
                auftrag.Texte.Anmerkung = str3;
            }

            // Fulfilled orders, and records with nStatus 0 or 40 whose Amazon status is shipped,
            // count as delivered without shipping data; the delivery date is the shipment date, or
            // the purchase date when no shipment date was stored.
            if (pfAmazonBestellung.nFBA == 1 ||
                ((pfAmazonBestellung.nStatus == 0 || pfAmazonBestellung.nStatus == 40) &&
                 AmazonOrderStatus.IsShipped(pfAmazonBestellung.cOrderStatus)))
            {
                auftrag.Auftrag.IstKomplettAusgeliefert =
                    KomplettAusgeliefertStatus.IstKomplettAusgeliefertKeineVersanddaten;
                auftrag.Auftrag.Auslieferdatum = new DateTime?(
                    pfAmazonBestellung.dShipmentDate == DateTime.MinValue
                        ? pfAmazonBestellung.dPurchaseDate
                        : pfAmazonBestellung.dShipmentDate);
            }
            else
            {
                auftrag.Auftrag.IstKomplettAusgeliefert = KomplettAusgeliefertStatus.Offen;
            }

            // Without a payment type on the user, the model keeps its own default, and the payment
            // record below then gets kZahlungsart 0.
            if (user.kZahlungsart > 0)
            {
                auftrag.Auftrag.ZahlungsartKey = new ZahlungsartKey(user.kZahlungsart);
            }

            // Taxes are determined from the fully set up header (company, customer, addresses),
            // and the same result is reused for every position added below.
            var steuerermittlungParameter = auftrag.GetSteuerermittlungParameter();
            var steuerermittlung = _marketplaceTaxService.SteuerermittlungService.CreateSteuerermittlung(steuerermittlungParameter);
            auftrag.Auftrag.Steuereinstellung = steuerermittlung.Steuertyp;
            auftrag.Auftrag.UstId = steuerermittlung.HaendlerUstId;

            // Everything that adds positions runs inside this try; a SteuerException from
            // ValidatePositionAddResult sets nStatus 40 and returns the tax description, while any
            // other exception is returned as it is.
            try
            {
                // Item lines come first because the promotion line inside that method derives its
                // tax rate from them.
                ErstelleBestellpositionen(verkaufAuftragService, auftrag, pfAmazonBestellung, user, steuerermittlung);
                var oVersandart = new cylatroVersandart();
                auftrag.Auftrag.AmazonServiceLevel = pfAmazonBestellung.cShipServiceLevel;
                // Prime orders always use the user's Prime standard method; other orders pick the
                // method by cShipServiceLevel, and an unknown level leaves oVersandart unfilled
                // (kVersandArt 0) without logging anything.
                if (pfAmazonBestellung.nPrime == 1)
                {
                    oVersandart.fillFromDB(user.kVersandartPrimeStandard);
                    if (oVersandart.kVersandArt == 0)
                    {
                        dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_Primebestellungen_gefunden);
                    }
                }
                else
                {
                    switch (pfAmazonBestellung.cShipServiceLevel)
                    {
                        case "Standard":
                            oVersandart.fillFromDB(user.kVersandartStandard);
                            if (oVersandart.kVersandArt == 0)
                            {
                                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, string.Format(AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_das_ShipServiceLevel___0___gefunden, (object)"Standard"));
                            }
                            
                            break;
                        case "Expedited":
                            oVersandart.fillFromDB(user.kVersandartExpedited);
                            if (oVersandart.kVersandArt == 0)
                            {
                                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, string.Format(AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_das_ShipServiceLevel___0___gefunden, (object)"Expedited"));
                            }
                            
                            break;
                        case "NextDay":
                            oVersandart.fillFromDB(user.kVersandartNextDayNonPrime);
                            if (oVersandart.kVersandArt == 0)
                            {
                                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, string.Format(AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_das_ShipServiceLevel___0___gefunden, (object)"NextDay"));
                            }
                            
                            break;
                        case "SecondDay":
                            oVersandart.fillFromDB(user.kVersandartSecondDayNonPrime);
                            if (oVersandart.kVersandArt == 0)
                            {
                                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, string.Format(AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_das_ShipServiceLevel___0___gefunden, (object)"SecondDay"));
                            }
                            
                            break;
                        case "Priority":
                            oVersandart.fillFromDB(user.kVersandartPriority);
                            if (oVersandart.kVersandArt == 0)
                            {
                                dbPf_logbuch.doLog(pfAmazonBestellung.kUser, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Auftragsanlage, AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandart_nicht_gefunden, string.Format(AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Es_wurde_keine_Versandart_für_das_ShipServiceLevel___0___gefunden, (object)"Priority"));
                            }
                            
                            break;
                    }
                }

                // A method's main shipping method takes precedence; if nothing was loaded, the key
                // is 0.
                auftrag.Auftrag.VersandartKey = new VersandartKey(oVersandart.kMainVersandart > 0
                    ? oVersandart.kMainVersandart
                    : oVersandart.kVersandArt);

                // Holds the tax rate of the shipping line so that the shipping discount line below
                // is taxed at the same rate.
                var vkMwst = 0.0m;
                // True when the order carries shipping costs or the user option nVersandpos0 is 1;
                // in both cases a shipping line is added, with zero costs giving a zero-priced
                // line.
                bool freeShipping = pfAmazonBestellung.fVersandkosten > 0
                                    || user.nVersandpos0 == 1;
                if (freeShipping)
                {
                    var shippingMethod = string.Empty;
                    if (pfAmazonBestellung.nFBA == 1)
                    {
                        // Takes the first position with a tracking number; the loop stops there
                        // whether or not a carrier is present, so later positions are not searched
                        // for a carrier.
                        foreach (cylatroPf_amazon_bestellungpos item in pfAmazonBestellung.Positionen)
                        {
                            if (item.cTrackingNumber != null)
                            {
                                trackingNumber = item.cTrackingNumber;
                                if (item.cCarrier == null)
                                    break;
                                shippingMethod = item.cCarrier;
                                break;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(shippingMethod))
                    {
                        // The carrier is mapped to a method named "FBA - " plus the carrier, so
                        // carrier "X" looks up "FBA - X" and replaces the service-level method.
                        auftrag.Auftrag.VersandartKey =
                            new VersandartKey(_versandartProvider.GetVersandart("FBA - " + shippingMethod).kVersandArt);
                    }

                    var versandart = verkaufAuftragService.GetVersandart(auftrag.Auftrag.VersandartKey, auftrag.Auftrag.SpracheKey);
                    // Uses the shipping method as the line's source when it resolves in the order
                    // language, and a free line otherwise.
                    var position = versandart != null
                        ? ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, versandart, null, steuerermittlung))
                        : ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Freiposition, null, null, steuerermittlung));

                    vkMwst = position.MwSt;
                    // Net is derived from gross as gross / (100 + rate) * 100; 5.95 at 19 percent
                    // gives 5.95 / 119 * 100 = 5.00.
                    position.VkPreisNetto = (decimal)pfAmazonBestellung.fVersandkosten / (100 + position.MwSt) * 100;
                    position.VkBruttoGesamt = (decimal)pfAmazonBestellung.fVersandkosten;
                    position.VkNettoGesamt =
                        (decimal)pfAmazonBestellung.fVersandkosten / (100 + position.MwSt) * 100;

                    // Naming order: the user's cVersandName first, then overwritten by the FBA
                    // method name when a carrier was found, or by the loaded method's cName when
                    // one exists; cVersandName survives only when neither applies.
                    if (!string.IsNullOrEmpty(user.cVersandName))
                    {
                        position.Bezeichnung = user.cVersandName;
                    }

                    if (!string.IsNullOrEmpty(shippingMethod))
                    {
                        position.Bezeichnung = versandart?.Bezeichnung ?? position.Bezeichnung;
                    }
                    else if (oVersandart.kVersandArt > 0)
                    {
                        position.Bezeichnung = oVersandart.GetStringOrDefault("cName", (string)null);
                    }
                }

                // A negative shipping promotion becomes its own surcharge line with a negative
                // amount; when a shipping line exists, its tax rate vkMwst is used to get matching
                // tax data.
                if (pfAmazonBestellung.fShipPromotionDiscount < 0.0)
                {
                    IAuftragPositionModel position;
                    if (freeShipping)
                    {
                        var freiPositionResult = steuerermittlung.GetSteuerdaten(vkMwst, steuerermittlung.CreateFreipositionSteuerermittlungParameter(Positionstyp.Versandzuschlag));
                        position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Versandzuschlag, null, freiPositionResult, steuerermittlung));
                    }
                    else
                    {
                        position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Versandzuschlag, null, null, steuerermittlung));
                    }

                    position.Bezeichnung = AmazonCoreResources.AmazonBusinessService_ErstelleBestellung_Versandaktion_ + pfAmazonBestellung.cShipPromotionId;
                    // Same gross-to-net formula as above; a discount of -5.95 at 19 percent gives
                    // a net of -5.00.
                    position.VkPreisNetto = (decimal)pfAmazonBestellung.fShipPromotionDiscount / (100 + position.MwSt) * 100;
                    position.VkBruttoGesamt = (decimal)pfAmazonBestellung.fShipPromotionDiscount;
                    position.VkNettoGesamt =
                        (decimal)pfAmazonBestellung.fShipPromotionDiscount / (100 + position.MwSt) * 100;
                }
            }
            catch (SteuerException ex)
            {
                // Status 40 reaches the Amazon order service through the finally block in
                // ErstelleBestellung.
                pfAmazonBestellung.nStatus = 40;
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured, null)
                {
                    FurtherInformation = ex.Description
                };
            }
            catch (Exception ex)
            {
                // Nothing has been saved for the order yet, but the customer and addresses written
                // earlier stay in place.
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured, ex);
            }

            // Must run before Save so that the read-only and external-invoice flags are stored
            // with the order.
            FlagAmazonBestellung(pfAmazonBestellung, auftrag, user);
            VerkaufAuftragKey auftragKey;
            try
            {
                // From here on the order exists; a later exception still returns
                // CustomErrorOccured even though the order stays saved.
                auftragKey = verkaufAuftragService.Save(auftrag, false);
                // With the user's payment option on, a payment for the record's full total is
                // booked against the new order, using the order's payment type or 0.
                if (user.nZahlung > 0)
                {
                    cylatroZahlung cylatroZahlung = new cylatroZahlung();
                    cylatroZahlung.cName = AmazonCoreResources.Amazon_BestellungUebernehmen_BezahlungGenerieren_Bezahlung_Name;
                    cylatroZahlung.dDatum = new DateTime?(pfAmazonBestellung.dPaymentsDate);
                    cylatroZahlung.fBetrag = (decimal)pfAmazonBestellung.getGesamtsumme();
                    cylatroZahlung.kBestellung = new int?(auftragKey.kAuftrag);
                    cylatroZahlung.kBenutzer = new int?(user.kBenutzer);
                    cylatroZahlung.kZahlungsart = new int?(auftrag.Auftrag.ZahlungsartKey != null
                        ? auftrag.Auftrag.ZahlungsartKey.kZahlungsart
                        : 0);
                    cylatroZahlung.insertInDB();
                }

                // Stores Amazon-specific dates and references, then announces the new order with
                // notification code 1 and a DMS event stamped with the dispatch object's creation
                // time.
                this.ErstelleAuftragAmazon(auftragKey.kAuftrag, pfAmazonBestellung);
                DispatchableAuftrag requestObject = new DispatchableAuftrag(auftragKey.kAuftrag);
                cyteVo.cyteVo.NotifyReceiver(requestObject, 1, NotifyArguments.aktionErstellen);
                DMSEventPublisherKeyExtensions.PublishSalesOrderFireAndForget(DiContainer.Instance.GetInstance<IDMSEventPublisher>(), auftragKey, "NEW_DOCUMENT", new DateTime?(requestObject.dErstellt));
            }
            catch (Exception exception)
            {
                return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.CustomErrorOccured,
                    exception);
            }

            // && binds tighter than ||, so this reads as (delivered without shipping data and no
            // external invoice) or Amazon status shipped; an invoice-locked order therefore enters
            // only when Amazon reports it as shipped.
            if (auftrag.Auftrag.IstKomplettAusgeliefert ==
                KomplettAusgeliefertStatus.IstKomplettAusgeliefertKeineVersanddaten &&
                auftrag.Auftrag.IstExterneRechnung == ExterneRechnungTyp.Nein ||
                AmazonOrderStatus.IsShipped(pfAmazonBestellung.cOrderStatus))
            {
                // A MinValue or missing delivery date is replaced by the current time.
                DateTime versandDatum = (auftrag.Auftrag.Auslieferdatum == DateTime.MinValue
                    ? new DateTime?()
                    : auftrag.Auftrag.Auslieferdatum) ?? DateTime.Now;
                // The delivery-note hint differs for fulfilled and self-shipped orders.
                cylatroLieferschein lieferschein = this.ErstelleLieferschein(auftrag.Auftrag.AuftragKey.kAuftrag,
                    pfAmazonBestellung.nFBA == 1
                        ? AmazonCoreResources.Amazon_BestellungUebernehmen_LieferscheinErstellen_Lieferschein_FBA_Hinweis
                        : AmazonCoreResources.Amazon_BestellungUebernehmen_LieferscheinErstellen_Lieferschein_Hinweis);
                // ErstelleLieferschein returns an object with kLieferschein 0 when creation fails,
                // which ends here with ErrorErstelleLieferschein while the order stays saved.
                if (lieferschein.kLieferschein > 0)
                {
                    // A missing shipping-method key gives a package with method 0.
                    int num = auftrag.Auftrag.VersandartKey != null ? auftrag.Auftrag.VersandartKey.kVersandart : 0;
                    this.ErstellePaket(lieferschein.kLieferschein, num, auftrag.Auftrag.BenutzerKey.kBenutzer,
                        lieferschein.dErstellt, trackingNumber, versandDatum);
                    // Shipment records are written only for self-shipped orders that Amazon does
                    // not yet report as shipped, one per delivery-note position linked to an
                    // Amazon position.
                    if (pfAmazonBestellung.nFBA == 0 &&
                        !AmazonOrderStatus.IsShipped(pfAmazonBestellung.cOrderStatus))
                    {
                        // Must precede ErstelleVersand, which reads _featureFlagService to choose
                        // the ship-from address source.
                        this.InitFeatureFlags();
                        foreach (cylatroLieferscheinpos lieferscheinpos in lieferschein.Positionen.FindAll((item =>
                        {
                            int? kamazonBestellungPos = item.Auftragsposition.kAmazonBestellungPos;
                            int num2 = 0;
                            // The non-short-circuit & evaluates both sides, but the result equals
                            // kAmazonBestellungPos > 0, since a null value gives 0 from
                            // GetValueOrDefault.
                            return kamazonBestellungPos.GetValueOrDefault() > num2 & kamazonBestellungPos.HasValue;
                        })))
                        {
                            this.ErstelleVersand(pfAmazonBestellung.kAmazonBestellung,
                                lieferschein.Firma, lieferschein, lieferscheinpos, user.nSendeVersandadresse);
                        }
                    }

                    // Marks the saved order as delivered through shipping data after the delivery
                    // note and package exist.
                    IVerkaufAuftragActionService actionService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragActionService>();
                    actionService.SetKomplettAusgeliefertStatus(new List<VerkaufAuftragKey>
                    {
                        auftragKey
                    }, Auftragstyp.Auftrag, KomplettAusgeliefertStatus.IstKomplettAusgeliefertDurchVersanddaten, null);
                }
                else
                {
                    return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.ErrorErstelleLieferschein, null);
                }
            }

            // A second notification with code 10 follows only when a payment was booked above.
            if (user.nZahlung > 0)
            {
                cyteVo.cyteVo.NotifyReceiver(new DispatchableAuftrag(auftragKey.kAuftrag),
                    10,
                    NotifyArguments.aktionErstellen);
            }

            return new ErstelleBestellungResult(AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich, null);
        }

        /// <summary>
        /// Copies the buyer's tax registration id, cut to 20 characters, onto the customer. A new
        /// customer gets it only if the customer has no VAT id yet, and is then inserted and passed
        /// to the insert workflow. An existing customer is updated only when it has no VAT id and
        /// the order brings a different, non-blank one. Example: a 23-character id keeps its first
        /// 20 characters.
        /// </summary>
        private void UpdateCustomerVatIdFromAmazonOrder(cylatroKunde kunde, cylatroPf_amazon_bestellung pfAmazonBestellung)
        {
            string str = pfAmazonBestellung.cBuyerTaxRegistrationId != null &&
                         pfAmazonBestellung.cBuyerTaxRegistrationId.Length > 20
                ? pfAmazonBestellung.cBuyerTaxRegistrationId.Substring(0, 20)
                : pfAmazonBestellung.cBuyerTaxRegistrationId;
            if (kunde.kKunde == 0)
            {
                if (string.IsNullOrEmpty(kunde.cUSTID))
                {
                    kunde.cUSTID = str;
                }

                kunde.insertInDB();
                WorkflowHelper.InvokeWorkflowInsertKunde(kunde.kKunde);
            }
            else
            {
                // Returns when the customer already has a VAT id, the order has none, or both
                // match ignoring case.
                if (!string.IsNullOrEmpty(kunde.cUSTID) || string.IsNullOrWhiteSpace(str) ||
                    string.Equals(kunde.cUSTID, str, StringComparison.InvariantCultureIgnoreCase))
                {
                    return;
                }

                // The change is saved on a freshly loaded copy of the customer; if none is found,
                // nothing changes, including the in-memory customer.
                cylatroKunde kunde1 = cylatroKundeList.FindByKunde(kunde.kKunde).FirstOrDefault();
                if (kunde1 == null)
                {
                    return;
                }

                // Updating both objects keeps the in-memory customer in line with the saved one,
                // since the addresses in CreateOrder copy its cUSTID.
                kunde.cUSTID = kunde1.cUSTID = str;
                kunde1.Save();
            }
        }

        /// <summary>
        /// Builds one shipment record for a delivery-note position from its order position, the
        /// note's first package and the position quantity cast to int, which truncates (1.5 becomes
        /// 1). Without saveAddress it is inserted without a ship-from address.
        /// </summary>
        private void ErstelleVersand(int amazonBestellungId, cylatroFirma firma, cylatroLieferschein lieferschein,
            cylatroLieferscheinpos lieferscheinpos, bool saveAddress)
        {
            cylatroPf_amazon_bestellung_versand bestellungVersand =
                new cylatroPf_amazon_bestellung_versand(lieferschein, lieferscheinpos.Auftragsposition,
                    lieferschein.Versand.FirstOrEmpty(), (int)lieferscheinpos.fAnzahl, lieferschein.dErstellt);
            if (!saveAddress)
            {
                bestellungVersand.insertInDB();
            }
            else
            {
                // With the feature flag active, the ship-from address comes per delivery-note
                // position from the address service; when the flag is off or no flag service was
                // resolved, it comes per order from FulfillmentShippingAddressRetriever.
                if (this._featureFlagService != null &&
                    this._featureFlagService.IsFeatureActivated(AmazonCoreFeatureFlags
                        .AmazonVersandMeldenWithLagerFeature))
                {
                    IAmazonLieferscheinposVersandadresse scheinposVersandadresse = this._versandadressenService
                        .GetPositionService(new LieferscheinKey(lieferschein.kLieferschein), new FirmaKey(firma.kFirma))
                        .GetAdresse(new CYLATRO.Data.Contracts.Keys.LieferscheinPosKey(lieferscheinpos.kLieferscheinPos));
                    bestellungVersand.cShipFromAddressName = scheinposVersandadresse.Name;
                    bestellungVersand.cShipFromAddressLine1 = scheinposVersandadresse.Line1;
                    bestellungVersand.cShipFromAddressLine2 = scheinposVersandadresse.Line2;
                    bestellungVersand.cShipFromAddressLine3 = scheinposVersandadresse.Line3;
                    bestellungVersand.cShipFromAddressCity = scheinposVersandadresse.City;
                    bestellungVersand.cShipFromAddressCounty = scheinposVersandadresse.County;
                    bestellungVersand.cShipFromAddressStateOrRegion = scheinposVersandadresse.StateOrRegion;
                    bestellungVersand.cShipFromPostalcode = scheinposVersandadresse.Postalcode;
                    bestellungVersand.cShipFromCountrycode = scheinposVersandadresse.Countrycode;
                    bestellungVersand.insertInDB();
                }
                else
                {
                    ShipFromAddress fromAddressByOrderId =
                        FulfillmentShippingAddressRetriever.GetShipFromAddressByOrderId(firma, amazonBestellungId);
                    bestellungVersand.cShipFromAddressName = fromAddressByOrderId.Name;
                    bestellungVersand.cShipFromAddressLine1 = fromAddressByOrderId.Line1;
                    bestellungVersand.cShipFromAddressLine2 = fromAddressByOrderId.Line2;
                    bestellungVersand.cShipFromAddressLine3 = fromAddressByOrderId.Line3;
                    bestellungVersand.cShipFromAddressCity = fromAddressByOrderId.City;
                    bestellungVersand.cShipFromAddressCounty = fromAddressByOrderId.County;
                    bestellungVersand.cShipFromAddressStateOrRegion = fromAddressByOrderId.StateOrRegion;
                    bestellungVersand.cShipFromPostalcode = fromAddressByOrderId.Postalcode;
                    bestellungVersand.cShipFromCountrycode = fromAddressByOrderId.Countrycode;
                    bestellungVersand.insertInDB();
                }
            }
        }

        /// <summary>
        /// Resolves the feature flag service only while the field is null and only when it is
        /// registered; otherwise the field stays null and the call can be repeated harmlessly.
        /// </summary>
        private void InitFeatureFlags()
        {
            if (this._featureFlagService == null)
            {
                IFeatureFlagService instance;
                if (this.GetDependencyResolver()
                    .TryGetInstance<IFeatureFlagService>(out instance))
                {
                    this._featureFlagService = instance;
                }
            }
        }

        /// <summary>
        /// Writes an AuftragAmazonEntity only when at least one ship or delivery date is set or one
        /// of the three text fields is non-empty; once written, all four dates are stored,
        /// including those still at MinValue.
        /// </summary>
        private void ErstelleAuftragAmazon(
          int auftragId,
          cylatroPf_amazon_bestellung pfAmazonBestellung)
        {
            if (this.IsDateTimeNotMinValue(pfAmazonBestellung.dEarliestShipAt) ||
                this.IsDateTimeNotMinValue(pfAmazonBestellung.dLatestShipAt) ||
                this.IsDateTimeNotMinValue(pfAmazonBestellung.dEarliestDeliveryAt) ||
                this.IsDateTimeNotMinValue(pfAmazonBestellung.dLatestDeliveryAt) ||
                !string.IsNullOrEmpty(pfAmazonBestellung.cSSACarrier) ||
                !string.IsNullOrEmpty(pfAmazonBestellung.cSSAShipServiceMethod)
                || !string.IsNullOrEmpty(pfAmazonBestellung.cKundenauftragsnummer))
            {
                // A connection of its own is opened and disposed for this single write, separate
                // from the _connection field.
                using (DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    AuftragAmazonEntity auftragAmazonEntity1 = new AuftragAmazonEntity();
                    auftragAmazonEntity1.AuftragId = auftragId;
                    auftragAmazonEntity1.VersandVon = new DateTime?(pfAmazonBestellung.dEarliestShipAt);
                    auftragAmazonEntity1.VersandBis = new DateTime?(pfAmazonBestellung.dLatestShipAt);
                    auftragAmazonEntity1.LieferungVon = new DateTime?(pfAmazonBestellung.dEarliestDeliveryAt);
                    auftragAmazonEntity1.LieferungBis = new DateTime?(pfAmazonBestellung.dLatestDeliveryAt);
                    auftragAmazonEntity1.SSACarrier = pfAmazonBestellung.cSSACarrier;
                    auftragAmazonEntity1.SSAShipServiceMethod = pfAmazonBestellung.cSSAShipServiceMethod;
                    auftragAmazonEntity1.Kundenauftragsnummer = pfAmazonBestellung.cKundenauftragsnummer;
                    AuftragAmazonEntity auftragAmazonEntity2 = auftragAmazonEntity1;
                    // CreateOrUpdate receives a one-element sequence and no constraint.
                    connection.CreateOrUpdate(auftragAmazonEntity2.Yield<AuftragAmazonEntity>(),
                        (CYLATRO.Database.Structure.IConstraint)null);
                }
            }
        }

        /// <summary>
        /// True for any date after DateTime.MinValue; a default DateTime such as an unset date
        /// field gives false.
        /// </summary>
        private bool IsDateTimeNotMinValue(DateTime date)
        {
            return date > DateTime.MinValue;
        }

        /// <summary>
        /// Groups orders by external number with a trailing "_" plus one or two digits removed, so
        /// "123_2" joins "123" while "123_100" stays separate. In each group, every order without a
        /// split link except the first one gets linked to a partner that is not the order itself,
        /// does not already point to it, and is not yet any group member's partner. Example: A(1),
        /// B(2), C(3) unlinked gives B to A, then C to B, because A is already taken.
        /// </summary>
        public void WriteSplitbestellungKeys(List<AmazonOrder> items)
        {
            foreach (IGrouping<string, AmazonOrder> grouping in items.GroupBy((item =>
                     {
                         return Regex.Replace(item.ExterneAuftragsnummer, "_[0-9]{1,2}$", "");
                     })))
            {
                // Materialised once so that the SplitauftragID written below is seen by the
                // partner checks of later iterations.
                var aufträge = grouping.Select((item => item)).ToList();
                foreach (var auftrag in aufträge.Where((item => item.SplitauftragID <= 0)).Skip(1))
                {
                    var forFirstOrDefault = aufträge.FirstOrDefault((item =>
                                item.AuftragID != auftrag.AuftragID
                                && auftrag.AuftragID != item.SplitauftragID
                                && !aufträge.Select((a => a.SplitauftragID)).Contains(item.AuftragID)));
                    if (forFirstOrDefault != null)
                    {
                        // Loads the order, stores the partner as kAuftragQuelle with source action
                        // 3 and saves even when the order is read-only; the assignment also
                        // updates the in-memory item.
                        cylatroAuftrag cylatroAuftrag = new cylatroAuftrag(auftrag.AuftragID);
                        cylatroAuftrag.nAuftragQuelleAktion =
                            new int?(3);
                        cylatroAuftrag.kAuftragQuelle =
                            new int?(auftrag.SplitauftragID = forFirstOrDefault.AuftragID);
                        cylatroAuftrag.SaveAndDontConsiderReadOnly();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one line per Amazon position plus optional item-promotion and gift-wrap lines, all
        /// taxed through the shared steuerermittlung; any position whose add fails raises
        /// SteuerException through ValidatePositionAddResult.
        /// </summary>
        private void ErstelleBestellpositionen(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag,
            cylatroPf_amazon_bestellung pfAmazonBestellung, miroDex benutzer, ISteuerermittlung steuerermittlung)
        {
            decimal num = 0.0m;
            string str = string.Empty;
            // Option that appends the SKU to each position name; it defaults to true when it is
            // not stored.
            bool fromDbBoolNumeric =
                cylatroOptionsList.GetFromDbBoolNumeric(cylatroOptionsList.Keys.amaWithOriginalQuantityToPosName, true);

            foreach (cylatroPf_amazon_bestellungpos pos in (List<cylatroPf_amazon_bestellungpos>)pfAmazonBestellung.Positionen)
            {
                jallaZa jallaZa = new jallaZa();
                // Finds an active article that is not a parent, preferring one mapped for this
                // kUser with the SKU as seller SKU over one whose own article number equals the
                // SKU and that has no mapping; ORDER BY nMappingArtikel DESC puts mapped articles
                // first.
                jallaZa.fillFromDB(
                    @"
                    SELECT TOP 1
                        tartikel.kArtikel,
                        tArtikel.cArtNr,
                    	IIF(pf_amazon_angebot_mapping.kArtikel IS NULL, 0, 1) AS nMappingArtikel
                    FROM tartikel
                    LEFT JOIN pf_amazon_angebot_mapping ON pf_amazon_angebot_mapping.kArtikel = tartikel.kArtikel
                    WHERE (pf_amazon_angebot_mapping.cSellerSKU = @cArtNr
                    	AND pf_amazon_angebot_mapping.kUser = @kUser
                            OR tArtikel.cArtNr = @cArtNr
                            AND pf_amazon_angebot_mapping.kArtikel IS NULL)
                        AND tartikel.cAktiv = 'Y'
                        AND tartikel.nIstVater = 0
                    ORDER BY nMappingArtikel DESC;", true, new[]
                    {
                        new pelriTix("@cArtNr", pos.cArtNr),
                        new pelriTix("@kUser", pfAmazonBestellung.kUser),
                        new pelriTix("@kAuftragsSprache", auftrag.Auftrag.SpracheKey.kSprache)
                    });
                IAuftragPositionModel position;
                // An article found in the database gives an article line (quantity 1, overwritten
                // below); an unknown SKU is logged and becomes a free line.
                if (jallaZa.kArtikel > 0)
                {
                    position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(jallaZa.kArtikel), 1m, MengeAnpassen.Nein, Positionstyp.Artikel), null, null, null, steuerermittlung));
                }
                else
                {
                    zenreNo.Log(string.Format(AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_Fehler_LogEintrag_ArtikelNichtVerknuepft, pos.cArtNr, pos.kAmazonBestellungPos), zenreNoBase.Typ.Error, zenreNoBase.Vorgang.ErrorVorgang, 0);
                    position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Freiposition, null, null, steuerermittlung));
                }

                // fItemPrice is the line total, so the unit price is total / quantity; 29.98 for
                // quantity 2 gives 14.99 gross, about 12.60 net at 19 percent. A quantity of 0
                // leaves the total as the unit price.
                decimal num1 = (decimal)pos.fItemPrice;
                if (pos.nQuantityPurchased > 0)
                {
                    num1 /= (decimal)pos.nQuantityPurchased;
                }

                position.Rabatt = Decimal.Zero;
                position.VkPreisNetto = num1 / (100 + position.MwSt) * 100;
                position.Menge = (decimal)pos.nQuantityPurchased;
                // Keeps the article's own number for matched articles and the Amazon SKU for free
                // lines.
                position.Artikelnummer = jallaZa.kArtikel > 0 ? jallaZa.cArtNr : pos.cArtNr;
                position.Bezeichnung = pos.cName;
                position.VkBruttoGesamt = (decimal)pos.fItemPrice;
                position.VkNettoGesamt =
                    (decimal)pos.fItemPrice / (100 + position.MwSt) * 100;
                // With the user's option set, a matched article is named from its
                // language-specific names, trying type 50 and then type 1, and finally falling
                // back to the Amazon title.
                if (jallaZa.kArtikel > 0 && benutzer.nBenutzePosName > 0)
                {
                    position.Bezeichnung = jallaZa.GetArtikelNameSprache(auftrag.Auftrag.SpracheKey.kSprache, 50);
                    if (string.IsNullOrEmpty(position.Bezeichnung))
                    {
                        position.Bezeichnung = jallaZa.GetArtikelNameSprache(auftrag.Auftrag.SpracheKey.kSprache, 1);
                        if (string.IsNullOrEmpty(position.Bezeichnung))
                        {
                            position.Bezeichnung = pos.cName;
                        }
                    }
                }

                // The SKU suffix is appended so that the name fits in 255 characters: when the
                // combined length exceeds 255, the name is cut to 255 minus the suffix length
                // minus 3 and the abbreviation text is added. Example: a 250-character name and a
                // 20-character suffix make 270, so the name is cut to 232 characters.
                if (fromDbBoolNumeric)
                {
                    string str2 = string.Format(AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_AuftragPosBezeichnung, pos.cArtNr);
                    if ((position.Bezeichnung?.Length ?? 0) + str2.Length > 255)
                    {
                        position.Bezeichnung = position.Bezeichnung?.Substring(0, 255 - str2.Length - 3) + AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_AuftragPosBezeichnung_Abkuerzung;
                    }

                    position.Bezeichnung = position.Bezeichnung + str2;
                }

                // This link lets CreateOrder pick only delivery-note positions with an Amazon
                // position when writing shipment records.
                position.AmazonBestellungPosKey = new AmazonAuftragPositionKey(pos.kAmazonBestellungPos);
                if (!string.IsNullOrEmpty(pos.cGrusstext))
                {
                    position.Hinweis = string.Format(AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_GruessText, pos.cGrusstext);
                }

                // Gift-wrap costs are summed over all positions, while the line name comes from
                // the first gift-wrapped position's wrap type.
                if (pos.nGeschenk == 1)
                {
                    num += (decimal)pos.fGeschenkverpackungKosten;
                    if (str.Length == 0)
                    {
                        str = string.Format(AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_GeschenkVerpackung, pos.cGeschenkverpackungTyp);
                    }
                }

                // Bill-of-materials children are added only for lines with an article.
                if (!position.ArtikelKey.IsNullOrNew())
                {
                    verkaufAuftragService.AddStuecklistenKinder(auftrag, position);
                }
            }

            // A negative item promotion becomes a reimbursement line taxed at the rate of the
            // article or free line with the highest net unit price; lines at 10 net and 7 percent
            // and at 20 net and 19 percent give 19 percent. Without such lines, default tax data
            // is used.
            if (pfAmazonBestellung.fItemPromotionDiscount < 0.0)
            {
                var werbekostenPositionen = auftrag.GetPositionen()
                    .Where(item => item.Positionstyp == Positionstyp.Artikel ||
                                   item.Positionstyp == Positionstyp.Freiposition).ToList();
                IAuftragPositionModel position;
                if (werbekostenPositionen.Any())
                {
                    var vkMwst = CYLATRO.Shared.Extensions.EnumerableExtensions.MaxBy(werbekostenPositionen, item => item.VkPreisNetto).MwSt;
                    var freipositionErmittluingErsebnis = steuerermittlung.GetSteuerdaten(vkMwst, steuerermittlung.CreateFreipositionSteuerermittlungParameter(Positionstyp.Artikel));
                    position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Werbekostenerstattung, null, freipositionErmittluingErsebnis, steuerermittlung));
                }
                else
                {
                    position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.Werbekostenerstattung,null, null, steuerermittlung));
                }

                position.Bezeichnung = string.Format(
                    AmazonCoreResources.Amazon_BestellungUebernehmen_ErstelleBestellPos_Promotion_Bezeichnung,
                    pfAmazonBestellung.cItemPromotionId);
                position.VkPreisNetto = (decimal)pfAmazonBestellung.fItemPromotionDiscount / (100 + position.MwSt) * 100;
                position.VkBruttoGesamt = (decimal)pfAmazonBestellung.fItemPromotionDiscount;
                position.VkNettoGesamt =
                    (decimal)pfAmazonBestellung.fItemPromotionDiscount / (100 + position.MwSt) * 100;
            }

            // Only a positive gift-wrap total creates its line, using the same gross-to-net
            // formula as the other lines.
            if (num > Decimal.Zero)
            {
                IAuftragPositionModel position = ValidatePositionAddResult(verkaufAuftragService.AddPosition(auftrag, Positionstyp.GeschenkVerpackung, null, null, steuerermittlung));
                position.Bezeichnung = str;
                position.VkPreisNetto = num / (100 + position.MwSt) * 100;
                position.VkBruttoGesamt = num;
                position.VkNettoGesamt =
                    num / (100 + position.MwSt) * 100;
            }
        }

        /// <summary>
        /// Turns a failed position add into a SteuerException carrying the tax error message, which
        /// may be null; CreateOrder catches it and sets nStatus 40.
        /// </summary>
        private IAuftragPositionModel ValidatePositionAddResult(IPositionAddResult positionAddResult)
        {
            if (positionAddResult.ResultTyp == PositionAddResultTyp.Error)
            {
                throw new SteuerException(positionAddResult.PositionSteuerdatenResult?.ErrorMessage);
            }

            return positionAddResult.AuftragPositionModel;
        }

        /// <summary>
        /// The stored procedure creates the note header and returns its id through the ref
        /// argument. A result below 1 yields an empty object with kLieferschein 0. Otherwise each
        /// undelivered order position gets a note position for its open quantity, ordered minus
        /// delivered, so 3 ordered and 1 delivered gives 2.
        /// </summary>
        private cylatroLieferschein ErstelleLieferschein(
            int kBestellung,
            string cHinweis = "")
        {
            int? result = new int?(-1);
            var lieferscheinNummer = cylatroLieferschein.getLieferscheinNummer(kBestellung, false);
            var datetime = new DateTime?(DateTime.MinValue);
            StoredProcedures.Versand_spLieferscheinErstellen(null, new int?(kBestellung),
                new int?(BenutzerManager.Current.kAngemeldeterBenutzer), lieferscheinNummer, cHinweis, datetime,
                datetime, new int?(0), new int?(0), new int?(0), ref result, null);
            cylatroLieferschein lieferschein = new cylatroLieferschein();
            if (result.GetValueOrDefault(0) < 1)
            {
                return lieferschein;
            }

            lieferschein = new cylatroLieferschein(result.GetValueOrDefault(0));
            // Notifies about the new note before its positions are added.
            cyteVo.cyteVo.NotifyReceiver(lieferschein,
                1,
                NotifyArguments.aktionErstellen);

            cylatroAuftragpositionList auftragpositionList = new cylatroAuftragpositionList();
            auftragpositionList.fillNichtGeliefertePositionenByAuftrag(kBestellung, true);
            foreach (cylatroAuftragposition cylatroAuftragposition in auftragpositionList)
            {
                var fAnzahl = new decimal?(cylatroAuftragposition.fAnzahl -
                                           (decimal)cylatroAuftragposition.GetDoubleOrDefault("fAnzahlGeliefert", -1.0));
                var version = "";
                byte num = 1;
                int? lieferscheinPosResult = new int?(0);
                StoredProcedures.Versand_spLieferscheinPosErstellen(null, new int?(lieferschein.kLieferschein),
                    new int?(cylatroAuftragposition.kAuftragPosition), fAnzahl, version, new byte?(num), ref lieferscheinPosResult, null);
            }

            return lieferschein;
        }


        /// <summary>
        /// Writes a package with zero weight and packing time for the delivery note; the shipped
        /// date falls back to the creation date when dVersandt is MinValue, and identCode is the
        /// FBA tracking number or empty.
        /// </summary>
        private void ErstellePaket(
          int kLieferschein,
          int kVersandArt,
          int kBenutzer,
          DateTime dErstellt,
          string identCode,
          DateTime dVersandt)
        {
            cylatroVersand cylatroVersand = new cylatroVersand();
            cylatroVersand.fGewicht = 0.0;
            cylatroVersand.kLieferschein = kLieferschein;
            cylatroVersand.kVersandArt = kVersandArt;
            cylatroVersand.dErstellt = dErstellt;
            cylatroVersand.nVerpackZeitSek = 0;
            cylatroVersand.kBenutzer = kBenutzer;
            cylatroVersand.dVersendet = !(dVersandt == DateTime.MinValue) ? dVersandt : dErstellt;
            cylatroVersand.nStatus = cylatroVersand.CylatroShippingVersandStatus.GeneriertLieferschein;
            cylatroVersand.cIdentCode = identCode;
            cylatroVersand.Save();
        }
    }
}
