/*
 * Turns marketplace channel order events into Wawi sales orders. It finds or prepares the
 * customer, builds billing and shipping addresses, a payment record, the order header, product and
 * shipping positions, and a mapping record that ties each position to its channel order item.
 * Every provider and repository shares the connection passed to the constructor, and the country
 * table is read once there. MapOrderToAuftrag must run before CreateOrderItems, because position
 * creation reads the header's shop key, language key, currency factor and cancelled flag.
 * GetAuftragOrderMapping then reads the key of every position that CreateOrderItems returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Database.Repositories.Dbo;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using prireTec;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Contracts.Enums;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using lanvaFen;
using ShopEntity = CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities.ShopEntity;
using melveFen.Classes.Sync.Scx.Services;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using ScxOrderItem = CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order.ScxOrderItem;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// Holds no per-order state. Each call works only on its arguments and on the providers and
    /// country list set up in the constructor.
    /// </summary>
    internal class ScxOrderMappingService : MappingServiceBase
    {
        /// <summary>
        /// Proxy logger tagged with the Customer call type and this class. The item mapping service
        /// gets the unwrapped logger instead.
        /// </summary>
        private readonly ScxLogger _logger;
        private readonly VersandartProvider _versandartProvider;
        private readonly ZahlungsartProvider _zahlungsartProvider;
        private readonly ScxShopProvider _scxShopProvider;
        private readonly WährungProvider _währungProvider;

        private readonly LagerbestandShopRepository _lagerbestandShopRepository;

        private readonly ScxOrderItemMappingService _orderItemMappingService;
        /// <summary>
        /// Country rows read once at construction. GetCountry searches them to turn an ISO code
        /// into a country name.
        /// </summary>
        private readonly IList<cylatroLand> _laender;

        private readonly ILanguageService _languageService;

        /// <summary>
        /// Builds all providers on the one connection and reads the full country table eagerly, so
        /// construction does database work. The language service comes from the dependency
        /// resolver, not from the constructor arguments.
        /// </summary>
        public ScxOrderMappingService(IDbConnection connection, ScxLogger logger) : base(connection)
        {
            _logger = logger.CreateProxy(SyncCallType.Customer, typeof(ScxOrderMappingService));
            _versandartProvider = new VersandartProvider(connection);
            _zahlungsartProvider = new ZahlungsartProvider(connection);
            _scxShopProvider = new ScxShopProvider(connection);
            _währungProvider = new WährungProvider(connection);
            _lagerbestandShopRepository = new LagerbestandShopRepository(connection, false);

            _orderItemMappingService = new ScxOrderItemMappingService(connection, logger);
            _laender = connection.FindAll<cylatroLand>();
            _languageService = this.GetDependencyResolver().GetInstance<ILanguageService>();
        }

        /// <summary>
        /// Null or empty gender gives an empty salutation. "male" and "female" match in any case
        /// and give Herr or Frau. Any other non-empty value, such as "unknown", gives Divers.
        /// </summary>
        public static string GetSalutation(string gender)
        {
            return string.IsNullOrEmpty(gender)
                ? string.Empty
                : gender.Equals("male", StringComparison.InvariantCultureIgnoreCase)
                    ? "Herr"
                    : gender.Equals("female", StringComparison.InvariantCultureIgnoreCase)
                        ? "Frau"
                        : "Divers";
        }

        /// <summary>
        /// Joins with one space and no trimming, so "Hauptstr" and a null number give "Hauptstr "
        /// with a trailing space. The customer and address lookups match on this joined string, so
        /// changing the format changes which existing records are found.
        /// </summary>
        public static string GetStreetWithHouseNumber(string street, string houseNumber)
        {
            return street + " " + houseNumber;
        }

        /// <summary>
        /// Resolves the country name through the static country list, not the cached _laender. If
        /// no country matches, the raw ISO code is used as the name. The single phone number fills
        /// both the phone and mobile fields.
        /// </summary>
        public static IAdressfelder GetAdressfelder(ScxAddress address)
        {
            var lagerland = cylatroLandList.FindByISO(address.Country).FirstOrDefault();

            return new CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen.Adressfelder
            {
                Vorname = address.FirstName,
                Name = address.LastName,
                Anrede = GetSalutation(address.Gender),
                Titel = string.Empty,
                Firma = address.CompanyName,
                Strasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber),
                Postleitzahl = address.Postcode,
                Ort = address.City,
                Telefon = address.Phone,
                Mobil = address.Phone,
                LandIso = address.Country,
                Land = lagerland?.cName ?? address.Country,
                Fax = string.Empty,
                AdresseZusatz = address.Addition,
                Bundesland = string.Empty,
                EMailAdresse = address.EMail,
                FirmaZusatz = string.Empty,
                UstId = string.Empty
            };
        }

        /// <summary>
        /// Uses the buyer only for the e-mail and saves the result as a billing address for the
        /// given customer id.
        /// </summary>
        public cylatroAdresse GetBillingAddress(ScxChannelOrderEvent order, int kundeId)
        {
            return GetAddress(order.BillingAddress, order.Buyer, kundeId, AdressTyp.Rechnungsadresse);
        }

        /// <summary>
        /// Same as the billing variant, but the address type is Lieferadresse, which is part of the
        /// duplicate lookup in GetAddress.
        /// </summary>
        public cylatroAdresse GetShippingAddress(ScxChannelOrderEvent order, int kundeId)
        {
            return GetAddress(order.ShippingAddress, order.Buyer, kundeId, AdressTyp.Lieferadresse);
        }

        /// <summary>
        /// Looks for a match first by buyer e-mail, then by billing name, street and postcode. A
        /// customer with kKunde &gt; 0 is returned untouched. Otherwise the record from the address
        /// lookup gets its fields filled from the billing address and is returned with kKunde still
        /// not positive. This method does not store it.
        /// </summary>
        public cylatroKunde GetCustomer(ScxChannelOrderEvent order, string channelDisplayName)
        {
            cylatroKunde kunde = null;

            if (!String.IsNullOrEmpty(order.Buyer?.Email))
                kunde = cylatroKundeList.FindByMail(order.Buyer?.Email).FirstOrEmpty();

            // Runs when the e-mail is missing or found no customer. The three empty strings leave
            // the remaining lookup criteria empty.
            if (kunde == null || kunde.kKunde <= 0)
                if (order.BillingAddress != null)
                    kunde = cylatroKunde.GetExistingKunde(order.BillingAddress.FirstName, order.BillingAddress.LastName,
                        GetStreetWithHouseNumber(order.BillingAddress.Street, order.BillingAddress.HouseNumber),
                        order.BillingAddress.Postcode, "", "", "");

            // Kunde wurde gefunden. Adresse an dieser Stelle nicht mehr abfüllen.
            if (kunde == null || kunde.kKunde > 0)
                return kunde;

            // Kunde wurde nicht gefunden, soll neu angelegt werden.
            if (order.BillingAddress == null)
                return null;

            // The order language is still an ISO code here. The string overload resolves it, or
            // falls back to the default language.
            SetCustomerAddressFields(kunde, order.BillingAddress, order.Buyer?.Email ?? string.Empty, order.Language,
                channelDisplayName);

            return kunde;
        }

        /// <summary>
        /// Unlike the order overload, it has no e-mail lookup and no null check on the address. The
        /// e-mail stored on a new customer comes from the address itself.
        /// </summary>
        public cylatroKunde GetCustomer(ScxAddress address, SpracheKey language, string channelDisplayName)
        {
            var kunde = cylatroKunde.GetExistingKunde(address.FirstName,
                address.LastName,
                GetStreetWithHouseNumber(address.Street, address.HouseNumber),
                address.Postcode, "",
                "", "");

            // Kunde wurde gefunden.
            if (kunde.kKunde > 0)
                return kunde;

            // Kunde wurde nicht gefunden, soll neu angelegt werden.
            SetCustomerAddressFields(kunde, address,
                address.EMail,
                language, 
                channelDisplayName);

            return kunde;
        }

        /// <summary>
        /// Resolves the ISO code to a language key, which may log a fallback warning, then
        /// delegates to the key overload.
        /// </summary>
        private void SetCustomerAddressFields(cylatroKunde kunde, ScxAddress address, string email, string languageIso, string channelDisplayName)
        {
            var language = GetLangaugeByIso2(languageIso);

            SetCustomerAddressFields(kunde, address, email, language, channelDisplayName);
        }

        /// <summary>
        /// Overwrites every listed field of the unsaved customer. Discount is zero, the origin is
        /// the channel display name, the country name comes from the cached country list, and the
        /// group is the one marked as standard.
        /// </summary>
        private void SetCustomerAddressFields(cylatroKunde kunde, ScxAddress address, string email,
            SpracheKey language, string channelDisplayName)
        {
            kunde.cAnrede = GetSalutation(address.Gender);
            kunde.cVorname = address.FirstName;
            kunde.cName = address.LastName;
            kunde.cFirma = address.CompanyName;
            kunde.cStrasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber);
            kunde.cPLZ = address.Postcode;
            kunde.cOrt = address.City;
            kunde.cTel = address.Phone;
            kunde.cFax = string.Empty;
            kunde.cMail = email;
            kunde.cTitel = string.Empty;
            kunde.cAdressZusatz = address.Addition;
            kunde.cMobil = address.Phone;
            kunde.cBundesland = string.Empty;
            kunde.cHerkunft = channelDisplayName;
            kunde.cZusatz = string.Empty;
            kunde.kSprache = language.kSprache;
            kunde.fRabatt = 0.0;
            kunde.cUSTID = string.Empty;
            kunde.cGeburtstag = string.Empty;
            kunde.cLand = GetCountry(address.Country);
            kunde.cISO = address.Country;
            // Local time from DateTime.Now, not UTC.
            kunde.dErstellt = DateTime.Now;
            // FirstOrEmpty gives the default group's id if one is flagged as standard.
            kunde.kKundenGruppe = cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
        }

        /// <summary>
        /// The amount sums every item marked PAID plus all SHIPPING and PAYMENT items, whatever
        /// their status. Each line is rounded to 2 decimals, midpoint away from zero. Only ITEM
        /// lines are multiplied by quantity. Example: ITEM 9.995 × 3 = 29.985 → 29.99, plus
        /// SHIPPING 4.90 gives 34.89.
        /// </summary>
        public cylatroZahlung GetPayment(ScxChannelOrderEvent order, VerkaufAuftragKey verkaufAuftragKey, string channelDisplayName, ShopEntity shop)
        {
            var zahlungsart = GetPaymentMethod(order.PaymentMethod, shop);

            var zahlung = new cylatroZahlung
            {
                kZahlungsart = zahlungsart?.kZahlungsart ?? 0,
                fBetrag = order.OrderItems
                    .Where(item =>
                        (item.ItemPaymentStatus != null && item.ItemPaymentStatus.Equals("PAID", StringComparison.InvariantCultureIgnoreCase)) ||
                        (item.Type != null && (item.Type.Equals("SHIPPING") || item.Type.Equals("PAYMENT"))))
                    .Sum(orderItem =>
                        Math.Round(orderItem.GrossPrice * (orderItem.Type.Equals("ITEM") ? orderItem.Quantity : 1), 2, MidpointRounding.AwayFromZero)
                    ),
                cName = zahlungsart?.cName ?? order.PaymentMethod ?? string.Empty,
                cHinweis = "Erzeugt durch " + channelDisplayName + " Auftragsanlage",
                cExternalTransactionId = order.PaymentReference,
                nZahlungstyp = cylatroZahlung.Zahlungstyp.Unknown,
                dDatum = DateTime.Now,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                kBestellung = verkaufAuftragKey.kAuftrag
            };

            return zahlung;
        }

        /// <summary>
        /// Resolves in this order: the channel's method name, then the shop's configured payment
        /// method id, then the provider default, then the provider's first entry. The shop is read
        /// only when the name lookup gives nothing.
        /// </summary>
        public ixdaZa GetPaymentMethod(string name, ShopEntity shop)
        {
            ixdaZa result = null;

            if (!string.IsNullOrEmpty(name))
                result = _zahlungsartProvider.GetZahlungsart(name);

            if (result == null)
                if (shop.ZahlungsartId != null)
                    result = _zahlungsartProvider.GetZahlungsartById(shop.ZahlungsartId.Value);

            if (result == null)
                result = _zahlungsartProvider.GetDefault() ?? _zahlungsartProvider.Zahlungsarten.FirstOrEmpty();

            return result;
        }

        /// <summary>
        /// The first SHIPPING item, matched in any case, supplies the shipping group used for the
        /// lookup. Without one, the provider returns the shop default or its first shipping method.
        /// </summary>
        public cylatroVersandart GetVersandart(ScxChannelOrderEvent order, int? defaultVersandartId)
        {
            var shippingItem = order.OrderItems.FirstOrDefault(item =>
                item.Type.Equals("SHIPPING", StringComparison.InvariantCultureIgnoreCase));

            if (shippingItem == null)
                return _versandartProvider.GetDefaultOrFirst(defaultVersandartId);

            return _versandartProvider.GetVersandart(shippingItem.ShippingGroup, defaultVersandartId);
        }

        /// <summary>
        /// Builds the mapping record linking each created position key to its channel order item.
        /// Stücklisten child positions get their own row with the parent's item data.
        /// </summary>
        public ScxOrder GetAuftragOrderMapping(ScxChannelOrderEvent order, IAuftragModel auftrag, IList<ScxOrderItemWrapper> orderItemWrappedList, ShopEntity shop)
        {
            var scxOrderItems = orderItemWrappedList.Select(item =>
            {
                var scxOrderItem = new CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.ScxOrderItem
                {
                    Type = item.OrderItem.Type,
                    AuftragPositionId = item.Position.AuftragPositionKey.kAuftragPosition,
                    EstimatedDeliveryDate = item.OrderItem.EstimatedDeliveryDate,
                    EstimatedShippingDate = item.OrderItem.EstimatedShippingDate,
                    OfferId = item.OrderItem.OfferId,
                    OrderItemId = item.OrderItem.OrderItemId,
                    ShippingGroup = item.OrderItem.ShippingGroup,
                    ChannelOfferId = item.OrderItem.ChannelOfferId,
                    ItemStatus = item.OrderItem.ItemStatus,
                    ItemPaymentStatus = (byte)(item.OrderItem.ItemPaymentStatus != null
                        ? EnumHelper.GetEnumFromDescription<ScxItemPaymentStatusType>(item.OrderItem.ItemPaymentStatus)
                        : default(ScxItemPaymentStatusType)),
                    RemainingQuantity = shop.RemainingQuantitySupported
                        ? item.OrderItem.RemainingQuantity.GetValueOrDefault(0.0M)
                        : 0.0M,
                    RecalculateTax = !item.OrderItem.TaxPercent.HasValue
                };

                return scxOrderItem;
            }).ToList();

            var scxOrder = new ScxOrder()
            {
                AuftragId = auftrag.Auftrag.AuftragKey.kAuftrag,
                Channel = order.Channel,
                EventId = order.EventId,
                PaymentMethod = order.PaymentMethod,
                PaymentReference = order.PaymentReference,
                SellerId = order.SellerId,
                OrderStatus = order.OrderStatus,
                OrderItems = scxOrderItems,
                Language = order.Language
            };

            return scxOrder;
        }

        public ShopEntity GetShopByChannelAndSellerId(string channel, string sellerId)
        {
            return _scxShopProvider.GetShopByChannelAndSellerId(channel, sellerId);
        }

        /// <summary>
        /// Fills the order header from the event and the shop found by channel and seller id. A
        /// missing company id on the shop becomes company key 0.
        /// </summary>
        public void MapOrderToAuftrag(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag,
            ScxChannelOrderEvent order, ScxInvoiceDocumentTransferType invoiceDocumentTransferType)
        {
            var shop = _scxShopProvider.GetShopByChannelAndSellerId(order.Channel, order.SellerId);

            var zahlungsart = GetPaymentMethod(order.PaymentMethod, shop);
            var versandart = GetVersandart(order, shop.VersandartId);

            verkaufAuftragService.SetFirmaKeys(auftrag, new FirmaKey(shop.FirmaId.GetValueOrDefault()));

            auftrag.Auftrag.ExterneAuftragsnummer = order.OrderId;
            auftrag.Auftrag.PlattformKey = PlattformKeyConstants.Scx;
            auftrag.Auftrag.SpracheKey = GetLangaugeByIso2(order.Language);
            auftrag.Auftrag.BenutzerKey = new BenutzerKey(
                BenutzerManager.Current.kAngemeldeterBenutzer);
            auftrag.Auftrag.WaehrungIso = order.Currency;
            auftrag.Auftrag.ShopKey = new ShopKey(shop.ShopId);

            // For externally transferred invoices, the order and its invoice are marked read-only.
            if (invoiceDocumentTransferType == ScxInvoiceDocumentTransferType.ScxExternInvoiceDocumentTransferType)
            {
                auftrag.Auftrag.IstReadOnly = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ReadOnlyTyp.ReadOnly;
                auftrag.Auftrag.IstExterneRechnung = prireTec.classes.solsaTec.Verkauf.cylatroAuftragBase.ExterneRechnungTyp.ReadOnly;
            }

            if (zahlungsart != null)
                auftrag.Auftrag.ZahlungsartKey = new ZahlungsartKey(zahlungsart.kZahlungsart);

            // The order counts as cancelled only if every ITEM line has a cancelled status. All is
            // true on an empty sequence, so an order with no ITEM lines is also marked cancelled.
            auftrag.Auftrag.IstStorniert = order.OrderItems.Where(item => item.Type.Equals("ITEM", StringComparison.InvariantCultureIgnoreCase)).All(IsItemCancelled);

            auftrag.Auftrag.VersandartKey = new VersandartKey(versandart.kVersandArt);
            auftrag.Auftrag.Lieferprioritaet = versandart.nPrioritaet;
            // The currency factor is stored on the order. Position creation later multiplies
            // purchase prices by it.
            auftrag.Auftrag.Faktor = (decimal)_währungProvider.GetWährung(order.Currency).fFaktor;
            auftrag.Auftrag.ExternesAuftragsdatum = order.PurchasedAt;
            // Any status other than ACCEPTED, in any case, marks the order as pending.
            auftrag.Auftrag.Pending = !order.OrderStatus.Equals("ACCEPTED", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Product positions, including Stücklisten children, come first in the result, then
        /// shipping positions. This is the order in which they were added to the order.
        /// </summary>
        public IList<ScxOrderItemWrapper> CreateOrderItems(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, ScxChannelOrderEvent order, ShopEntity shop)
        {
            var result = new List<ScxOrderItemWrapper>();
            result.AddRange(CreateProductPosition(verkaufAuftragService, auftrag, order, shop));
            result.AddRange(CreateVersandPosition(verkaufAuftragService, auftrag, order, shop));

            return result;
        }

        /// <summary>
        /// Creates one position per ITEM line. Matched articles become article positions and can
        /// update shop stock. Unmatched items and variation parents become free positions with a
        /// reason note. Prices are converted to net using the channel tax rate or the position's
        /// own rate.
        /// </summary>
        private IEnumerable<ScxOrderItemWrapper> CreateProductPosition(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, ScxChannelOrderEvent order, ShopEntity shop)
        {
            var scxOrderItems = order.OrderItems
                .Where(item => item.Type.Equals("ITEM", StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Grouped by order item id. Only the first match per item is used, and an id with no
            // match yields null, which leads to a free position.
            var artikelSeachItems = _orderItemMappingService.MatchArtikel(scxOrderItems, auftrag.Auftrag.ShopKey.kShop, auftrag.Auftrag.SpracheKey.kSprache)
                .ToLookup(item => item.OrderItemId);

            var orderItemWrappedList = new List<ScxOrderItemWrapper>();

            // Stock rows for this shop are loaded once before the loop and looked up by article
            // number for each item.
            var lagerbestaende = _lagerbestandShopRepository.FindByShopId(shop.ShopId.Yield());

            foreach (var scxOrderItem in scxOrderItems)
            {
                var artikelItem = artikelSeachItems[scxOrderItem.OrderItemId].FirstOrDefault();
                LagerbestandShopEntity lagerbestand = null;
                IAuftragPositionModel position;

                if (artikelItem?.Artikel != null && !artikelItem.Artikel.IstVariationsKombiVater)
                {
                    if (shop.RemainingQuantitySupported)
                    {
                        lagerbestand = lagerbestaende.FirstOrDefault(item => item.ArtNr.Equals(artikelItem.Artikel.ArtNr, StringComparison.InvariantCultureIgnoreCase));
                        // A stored stock row is overwritten only when its date is older than the
                        // event's last change, so newer stored counts are kept. Without a row, a
                        // new one is created for the shop and article.
                        if (lagerbestand != null && lagerbestand.Bestandsdatum < order.LastChangedAtUtc)
                        {
                            lagerbestand.Anzahl = scxOrderItem.RemainingQuantity ?? 0.0M;
                            lagerbestand.Bestandsdatum = order.LastChangedAtUtc;
                        }

                        if (lagerbestand == null)
                        {
                            lagerbestand = new LagerbestandShopEntity
                            {
                                ShopId = shop.ShopId,
                                ArtNr = artikelItem.Artikel.ArtNr,
                                Bestandsdatum = order.LastChangedAtUtc,
                                Anzahl = scxOrderItem.RemainingQuantity ?? 0.0M 
                            };
                        }
                    }

                    // Created with quantity 1. The real quantity is set further down, after the
                    // price fields.
                    position = verkaufAuftragService.AddPosition(auftrag, new CreatePositionDto(
                            new ArtikelKey(artikelItem.ArtikelId), 1, MengeAnpassen.Rechnen, Positionstyp.Artikel))
                        .AuftragPositionModel;
                    position.Artikelnummer = artikelItem.Artikel.ArtNr;
                    // Uses the description name if it has text, else the article's plain name.
                    position.Bezeichnung = string.IsNullOrWhiteSpace(artikelItem.Artikel.Beschreibung?.Name)
                        ? artikelItem.Artikel.Name
                        : artikelItem.Artikel.Beschreibung.Name;
                    position.NameStandard = artikelItem.Artikel.Name;
                    // Purchase price is converted into order currency with the header factor.
                    position.EkPreisNetto = artikelItem.Artikel.EkNetto * auftrag.Auftrag.Faktor;

                    if (!string.IsNullOrWhiteSpace(scxOrderItem.Note))
                        position.Hinweis = scxOrderItem.Note;
                }
                else
                {
                    // Records why the item could not become an article position: it was a
                    // variation parent, or no article matched.
                    var text = artikelItem?.Artikel != null && artikelItem.Artikel.IstVariationsKombiVater
                        ? "Korrigiert zu Freiposition (Grund: Varkombi-Vater)"
                        : "Korrigiert zu Freiposition (Grund: Artikel nicht gefunden)";

                    position = verkaufAuftragService.AddPosition(auftrag, Positionstyp.Freiposition).AuftragPositionModel;
                    position.Artikelnummer = scxOrderItem.Sku;
                    position.Bezeichnung = scxOrderItem.Title;
                    position.Hinweis = string.Join(" ", text, scxOrderItem.Note);
                    position.EkPreisNetto = 0.0M;
                }

                // The channel tax percent wins. Without it, the rate the position got on creation
                // is used.
                var taxPercent = scxOrderItem.TaxPercent ?? position.MwSt;

                // Example: 19 % gives divider 1.19. A gross price of 11.90 gives a net unit price
                // of 10.00, and a total of 23.80 gives a fixed net total of 20.00.
                decimal divider = taxPercent / 100 + 1;
                // A single cancelled item gets quantity 0. If the whole order is cancelled,
                // quantities are kept so the order still shows what was ordered.
                position.Menge = !auftrag.Auftrag.IstStorniert && IsItemCancelled(scxOrderItem) ? 0 : scxOrderItem.Quantity;
                position.Rabatt = 0.0M;

                position.VkPreisNetto = scxOrderItem.GrossPrice / divider;
                position.MwSt = taxPercent;
                position.WertBruttoGesamtFixiert = scxOrderItem.Total;
                position.WertNettoGesamtFixiert = scxOrderItem.Total / divider;

                orderItemWrappedList.Add(new ScxOrderItemWrapper
                {
                    OrderItem = scxOrderItem,
                    Position = position,
                    LagerbestandShop = lagerbestand
                });
                
                // Child positions of a Stückliste share the parent's channel item and stock row,
                // so each child also gets a mapping row.
                if (artikelItem?.Artikel?.IstStueckliste == true)
                {
                    var items = verkaufAuftragService.AddStuecklistenKinder(auftrag, position).Select(item =>
                            new ScxOrderItemWrapper
                            {
                                OrderItem = scxOrderItem, Position =
                                    item.AuftragPositionModel, LagerbestandShop = lagerbestand
                            });

                    orderItemWrappedList.AddRange(items);
                }
            }

            return orderItemWrappedList;
        }

        /// <summary>
        /// Creates one shipping position per SHIPPING line, using the same shipping method that the
        /// header got.
        /// </summary>
        private IEnumerable<ScxOrderItemWrapper> CreateVersandPosition(IVerkaufAuftragService verkaufAuftragService, IAuftragModel auftrag, ScxChannelOrderEvent order, ShopEntity shop)
        {
            var scxOrderItems = order.OrderItems
                .Where(item => item.Type.Equals("SHIPPING", StringComparison.InvariantCultureIgnoreCase)).ToList();

            var orderItemWrappedList = new List<ScxOrderItemWrapper>();

            var versandart = GetVersandart(order, shop.VersandartId);

            // Despite the name, firstRun is false only during the first iteration. The first
            // shipping line is named after the Wawi shipping method, later ones after their own
            // shipping group.
            bool firstRun = false;

            foreach (var scxOrderItem in scxOrderItems)
            {
                // Overwrites the status on the event item itself, so the mapping record later
                // stores PENDING for every shipping line.
                scxOrderItem.ItemPaymentStatus = "PENDING";

                var position = verkaufAuftragService.AddPosition(auftrag, Positionstyp.Versand).AuftragPositionModel;

                var taxPercent = scxOrderItem.TaxPercent ?? position.MwSt;
                decimal divider = taxPercent / 100 + 1;

                var bezeichnung = firstRun ? scxOrderItem.ShippingGroup : versandart.cName;
                firstRun = true;

                // A cancelled line gets 0 unless the whole order is cancelled. A channel quantity
                // of 0 becomes 1.
                position.Menge = !auftrag.Auftrag.IstStorniert && IsItemCancelled(scxOrderItem) ? 0 : scxOrderItem.Quantity == 0 ? 1 : scxOrderItem.Quantity;
                position.Rabatt = 0.0M;
                position.Artikelnummer = scxOrderItem.Sku;
                position.Bezeichnung = bezeichnung;
                position.NameStandard = bezeichnung;
                position.VkPreisNetto = scxOrderItem.GrossPrice / divider;
                // Purchase price comes from the shipping method, converted with the order's
                // currency factor.
                position.EkPreisNetto = (decimal)versandart.fEKPreis * auftrag.Auftrag.Faktor;
                position.MwSt = taxPercent;
                // Shipping totals come from GrossPrice, while product positions use the item's
                // Total.
                position.WertBruttoGesamtFixiert = scxOrderItem.GrossPrice;
                position.WertNettoGesamtFixiert = scxOrderItem.GrossPrice / divider;

                orderItemWrappedList.Add(new ScxOrderItemWrapper { OrderItem = scxOrderItem, Position = position });
            }

            return orderItemWrappedList;
        }

        /// <summary>
        /// Only CANCELED_BY_BUYER and CANCELED_BY_SELLER, in any case, count as cancelled. A null
        /// status is not cancelled.
        /// </summary>
        private bool IsItemCancelled(ScxOrderItem orderItem)
        {
            return orderItem.ItemStatus != null && (
                orderItem.ItemStatus.Equals("CANCELED_BY_BUYER", StringComparison.InvariantCultureIgnoreCase) ||
                orderItem.ItemStatus.Equals("CANCELED_BY_SELLER", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Builds the address from the channel data, then looks up an existing address with the
        /// same first name, last name, street, postcode, type and customer. A positive key marks
        /// the result as filled from the database. The channel values stay on the object.
        /// </summary>
        public cylatroAdresse GetAddress(ScxAddress address, ScxOrderBuyer buyer, int kundeId, AdressTyp adressTyp)
        {
            cylatroAdresse result = new cylatroAdresse
            {
                cVorname = address.FirstName,
                cName = address.LastName,
                cAnrede = GetSalutation(address.Gender),
                cTitel = string.Empty,
                cFirma = address.CompanyName,
                cStrasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber),
                cPLZ = address.Postcode,
                cOrt = address.City,
                cTel = address.Phone,
                cMobil = address.Phone,
                cISO = address.Country,
                cLand = GetCountry(address.Country),
                cFax = string.Empty,
                cAdressZusatz = address.Addition,
                cBundesland = string.Empty,
                cMail = buyer?.Email ?? string.Empty,
                cZusatz = string.Empty,
                cUSTID = string.Empty,
                nTyp = (int)adressTyp,
                kKunde = kundeId
            };

            result.kAdresse = cylatroAdresse.GetExistingAdress(result.cVorname, result.cName, result.cStrasse, result.cPLZ,
                result.nTyp, kundeId);

            if (result.kAdresse > 0)
                result.FilledFromDB = true;

            return result;
        }

        /// <summary>
        /// A blank or unrecognised ISO code logs a warning and falls back to the Wawi default
        /// language. Returns null only if no default language exists.
        /// </summary>
        private SpracheKey GetLangaugeByIso2(string iso2)
        {
            ILanguage sprache = null;
            if (!string.IsNullOrWhiteSpace(iso2))
                sprache = _languageService.GetLanguageFor(iso2);

            if (sprache == null || sprache.Key.kSprache <= 0)
            {
                _logger.Warning(
                    $"Die Sprache '{iso2}' vom Auftrag wurde nicht erkannt. Als Fallback wird die Standardsprache der Wawi verwendet.");
                sprache = _languageService.GetDefaultLanguage();
            }

            return sprache?.Key;
        }

        /// <summary>
        /// Matches the ISO code in any case against the cached countries. If nothing matches, the
        /// code itself is returned as the country name.
        /// </summary>
        private string GetCountry(string iso)
        {
            return _laender.FirstOrDefault(item =>
                item.cISO.Equals(iso, StringComparison.InvariantCultureIgnoreCase))?.cName ?? iso;
        }
        
    }
}
