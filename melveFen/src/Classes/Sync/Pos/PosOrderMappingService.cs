/*
 * Turns a point-of-sale order entity into the import model CustomerOrder, resolving the customer,
 * addresses, items, shipping method, language and payments along the way.
 * MapAuftragFromOrderEntity drives the flow. It first calls GetCustomerFromCustomerOrder, which
 * finds or creates the master customer through FindOrCreateKunde and TryGetKunde and then links it
 * to the shop. Only after that does it map the addresses and items. Customer lookups are scoped by
 * the shop and sub-shop ids given to the constructor, and resolving the customer can save new
 * customers and new shop-customer links to the database. Items that cannot be tied to a usable
 * product are kept as free positions with an explanatory note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using Microsoft.Data.SqlClient;
using CustomerOrderItem = melveFen.Classes.Auftragsimport.Models.CustomerOrderItem;
using CustomerOrderItemVariation = melveFen.Classes.Auftragsimport.Models.CustomerOrderItemVariation;
using CustomerOrderPayment = melveFen.Classes.Auftragsimport.Models.CustomerOrderPayment;
using CustomerOrderShippingAddress = melveFen.Classes.Auftragsimport.Models.CustomerOrderShippingAddress;
using CustomerOrderBillingAddress = melveFen.Classes.Auftragsimport.Models.CustomerOrderBillingAddress;

namespace melveFen.Classes.Sync.Pos;

/// <summary>
/// The class's own fields are set only in the constructor, so one instance can map several orders
/// of the same shop and sub-shop in turn.
/// </summary>
internal class PosOrderMappingService : MappingServiceBase
{
    /// <summary>
    /// Shop whose customer links are searched and created, and whose id is stamped on the mapped
    /// order.
    /// </summary>
    private readonly int _shopId;
    /// <summary>
    /// Sub-shop that narrows the customer links read in GetCustomerFromCustomerOrder and is written
    /// to newly created links.
    /// </summary>
    private readonly int _subShopId;
    private readonly PosLogger _logger;
    /// <summary>
    /// Used in this class only to resolve a country by ISO code for newly created customers.
    /// </summary>
    private readonly AuftragsimportRepository _auftragImportSerivce;

    public PosOrderMappingService(int shopId, int subShopId, IDbConnection connection, PosLogger logger)
        : base(connection)
    {
        _shopId = shopId;
        _subShopId = subShopId;
        // Modul is set on the proxy returned by CreateProxy, not on the logger passed in.
        _logger = logger.CreateProxy();
        _logger.Modul = typeof(PosOrderMappingService);
        _auftragImportSerivce = new AuftragsimportRepository(connection, false);
    }

    /// <summary>
    /// Builds the whole order in one pass. When given, auftrag only contributes its platform, and
    /// deliveryId overrides the shipping method derived from the shipping name. createPayments
    /// controls whether Payments is filled at all; when false, it is left as the new CustomerOrder
    /// has it.
    /// </summary>
    public CustomerOrder MapAuftragFromOrderEntity(OrderEntity orderEntity, cylatroAuftrag? auftrag, int? deliveryId, bool createPayments)
    {
        _logger.DebugStartStopwatch("Starte MapAuftragFromOrderEntity");
        var customerOrderFromPosOrder = new CustomerOrder();
        var shop = new drameTor(_shopId);
        var posOrderSettings = new PosOrderSettingsService(orderEntity.Settings);
        customerOrderFromPosOrder.OrderId = orderEntity.OrderId;
        // This is the fallback when the POS sent no order number: a new number is drawn from
        // cylatroAuftrag.GetBestellnummer for the shop's company.
        customerOrderFromPosOrder.OrderNumber = !string.IsNullOrEmpty(orderEntity.OrderNumber)
            ? orderEntity.OrderNumber
            : cylatroAuftrag.GetBestellnummer(shop.kFirma);
        customerOrderFromPosOrder.Note = orderEntity.Note;
        // Platform precedence: the existing order's kPlattform wins. Without one, the order is
        // typed Eigene when the settings ask for import as a regular order, otherwise POS.
        customerOrderFromPosOrder.Plattform = (cylatroPlattform.PlattformTyp)(auftrag?.kPlattform ?? (int)(new PosOrderSettingsService(orderEntity.Settings).ImportAsWawiOrder ? cylatroPlattform.PlattformTyp.Eigene : cylatroPlattform.PlattformTyp.POS));
        customerOrderFromPosOrder.CreationDate = orderEntity.CreationDate;
        customerOrderFromPosOrder.ExternalOrderNumber = orderEntity.ExternalOrderNumber;
        customerOrderFromPosOrder.Comment = orderEntity.Comment;
        customerOrderFromPosOrder.DescriptionType = orderEntity.DescriptionType.ToString();
        // The order and each payment created below are attributed to the currently logged-in user.
        customerOrderFromPosOrder.UserId = BenutzerManager.Current.kAngemeldeterBenutzer;
        customerOrderFromPosOrder.Factor = orderEntity.Factor;
        customerOrderFromPosOrder.CurrencyIso = orderEntity.CurrencyIso;
        customerOrderFromPosOrder.CompanyId = shop.kFirma;
        customerOrderFromPosOrder.Priority = 10;
        // The customer is resolved before the addresses, and this step may save a new customer and
        // a new shop link.
        customerOrderFromPosOrder.Customer = GetCustomerFromCustomerOrder(orderEntity);
        // A shipping address with neither zip code nor street counts as absent, and the billing
        // address is copied in its place with an empty delivery instruction.
        if (string.IsNullOrEmpty(orderEntity.ShippingAddress.ZipCode)
            && string.IsNullOrEmpty(orderEntity.ShippingAddress.Street))
        {
            customerOrderFromPosOrder.ShippingAddress = MapShippingAddressFromPosOrderBillingAddress(orderEntity.BillingAddress);
        }
        else
        {
            customerOrderFromPosOrder.ShippingAddress = MapShippingAddressFromPosOrderShippingAddress(orderEntity.ShippingAddress);
        }

        // TaxId is set after mapping because the billing-address mapper does not copy it.
        customerOrderFromPosOrder.BillingAddress = MapBillingAddressFromPosOrderBillingAddress(orderEntity.BillingAddress);
        customerOrderFromPosOrder.BillingAddress.TaxId = orderEntity.TaxId;
        // The partly built order is passed in so the item mapper can read its OrderId and
        // CreationDate, which are already set at this point.
        customerOrderFromPosOrder.OrderItems = MapOrderItemsFromPosOrderItems(orderEntity.OrderItems, customerOrderFromPosOrder);
        // The shipping-name lookup is a method argument, so it runs even when deliveryId has a
        // value; its result is used only when deliveryId is null.
        customerOrderFromPosOrder.DeliveryId = deliveryId.GetValueOrDefault(GetVersandartIdFromShippingName(orderEntity.ShippingName));
        customerOrderFromPosOrder.LanguageId = GetSpracheIdFromLanguageIso(orderEntity.LanguageIso);
        customerOrderFromPosOrder.ShopId = _shopId;
        // Both flags follow the None setting of the POS order settings.
        customerOrderFromPosOrder.IsExternalInvoice = posOrderSettings.None ? cylatroAuftrag.ExterneRechnungTyp.ReadOnly : cylatroAuftrag.ExterneRechnungTyp.Nein;
        customerOrderFromPosOrder.IsReadOnly = posOrderSettings.None ? cylatroAuftrag.ReadOnlyTyp.ReadOnly : cylatroAuftrag.ReadOnlyTyp.Nein;
        // A missing payment method name gives 0 as the module id.
        customerOrderFromPosOrder.PaymentModuleId = string.IsNullOrEmpty(orderEntity.PaymentMethodName)
            ? 0
            : GetOrCreateZahlungsart(orderEntity.PaymentMethodName).kZahlungsart;

        // Only payments whose PaymentId is zero or negative become CustomerOrderPayment entries,
        // and a null Payments list yields an empty list.
        if (createPayments)
        {
            customerOrderFromPosOrder.Payments = [];
            foreach (var payment in orderEntity.Payments?.Where(item => item.PaymentId <= 0) ?? [])
            {
                var zahlung = new CustomerOrderPayment();
                var zahlungsart = GetOrCreateZahlungsart(payment.PaymentMethodName);
                var isVoucherUsage = !string.IsNullOrEmpty(payment.VoucherUsageId);
                // A payment without its own transaction id falls back to the order's external
                // order number.
                var transactionId = string.IsNullOrWhiteSpace(payment.ExternalTransactionId)
                    ? orderEntity.ExternalOrderNumber
                    : payment.ExternalTransactionId;

                zahlung.PaymentMethodId = zahlungsart.kZahlungsart;
                zahlung.Amount = payment.Amount;
                zahlung.IsDeposit = false;
                zahlung.PaymentName = zahlungsart.cName;
                zahlung.ExternalTransactionId = transactionId;
                zahlung.PaymentType = isVoucherUsage
                    ? cylatroZahlung.Zahlungstyp.Voucher
                    : cylatroZahlung.Zahlungstyp.Regulaer;
                zahlung.Date = orderEntity.CreationDate;
                zahlung.UserId = BenutzerManager.Current.kAngemeldeterBenutzer;

                // A voucher payment also carries a redemption record with the same amount, voucher
                // id, usage id and payment method, dated at the order's creation.
                if (isVoucherUsage)
                {
                    zahlung.VoucherEinloesungen = new()
                    {
                        Eingeloest = orderEntity.CreationDate,
                        VoucherId = payment.VoucherId,
                        UsageId = payment.VoucherUsageId,
                        Amount = payment.Amount,
                        ZahlungsartId = zahlungsart.kZahlungsart,
                    };
                }

                customerOrderFromPosOrder.Payments.Add(zahlung);

                _logger.Debug($"Füge Zahlung hinzu {zahlungsart.cName} ({payment.Amount})");
            }
        }

        _logger.DebugEndStopwatch("Ende von MapAuftragFromOrderEntity");
        return customerOrderFromPosOrder;
    }

    /// <summary>
    /// Returns a Customer built from the master customer after FindOrCreateKunde has overwritten
    /// its address fields from the billing address. As a result, those fields reflect the order
    /// rather than older stored data. As a side effect, a missing shop link is created and saved at
    /// the end.
    /// </summary>
    internal Customer GetCustomerFromCustomerOrder(OrderEntity order)
    {
        var customer = new Customer();
        // Links are loaded for the whole shop and filtered to the sub-shop in memory.
        var kunden = cylatroInetkundeshopList.FindByShop(_shopId).Where(k => k.kSubShop == _subShopId).ToList();
        var kunde = FindOrCreateKunde(order, kunden, out var inetkundeshop);
        customer.LastName = kunde.cName;
        customer.ExtraAddressLine = kunde.cAdressZusatz;
        customer.Salutation = kunde.cAnrede;
        customer.State = kunde.cBundesland;
        customer.Fax = kunde.cFax;
        customer.Company = kunde.cFirma;
        // The country falls back to the billing address ISO when the customer's country has no
        // ISO.
        customer.CountryIso = !string.IsNullOrEmpty(kunde.Land.cISO) ? kunde.Land.cISO : order.BillingAddress.CountryIso;
        customer.EMail = kunde.cMail;
        customer.Mobile = kunde.cMobil;
        customer.City = kunde.cOrt;
        customer.ZipCode = kunde.cPLZ;
        customer.Street = kunde.cStrasse;
        customer.Phone = kunde.cTel;
        customer.Title = kunde.cTitel;
        customer.FirstName = kunde.cVorname;
        customer.DeliveryInstruction = kunde.cZusatz;
        customer.CustomerNumber = kunde.cKundenNr;
        // A billing discount of zero or more wins; a negative one, such as -1, means the
        // customer's stored fRabatt is taken instead.
        customer.Discount = order.BillingAddress.Discount >= 0
            ? (decimal)order.BillingAddress.Discount
            : (decimal)kunde.fRabatt;
        customer.VatNumber = order.TaxId;
        customer.WebsiteUrl = kunde.cWWW;
        customer.Origin = kunde.cHerkunft;
        // A group id of zero or less selects the first standard customer group.
        customer.CustomerGroupId = order.BillingAddress.CustomerGroupId <= 0
            ? cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe
            : order.BillingAddress.CustomerGroupId;
        customer.Birthday = order.BillingAddress.Birthday;
        customer.CreationDate = kunde.dErstellt;
        customer.CustomerCategoryId = kunde.kKundenKategorie;
        customer.LanguageId = kunde.Sprache.kSprache;
        customer.Barrier = kunde.IstGesperrt;
        // Every customer mapped here is flagged as a cash customer.
        customer.CashCustomer = true;
        customer.Newsletter = kunde.IstNewsletterAktiv;
        customer.Id = kunde.kKunde;
        // This runs last because the new link stores kunde.kKunde, which FindOrCreateKunde has
        // resolved by now.
        CreateNewInetKundeShop(order, inetkundeshop, kunde);
        return customer;
    }

    /// <summary>
    /// Saves a shop link for kunde only when the entry passed in has no customer yet, which is the
    /// case when FindOrCreateKunde found no matching link.
    /// </summary>
    private void CreateNewInetKundeShop(OrderEntity order, cylatroInetkundeshop shopEntry, cylatroKunde kunde)
    {
        if (shopEntry.kKunde > 0)
        {
            return;
        }

        var kunden = cylatroInetkundeshopList.FindByShop(_shopId);
        // The new id is one above the highest kInetKunde in the whole shop, not just the sub-shop.
        // For example, ids 4 and 7 give 8, and a shop without links starts at 1.
        shopEntry.kInetKunde = kunden.Any() ? kunden.Max(k => k.kInetKunde) + 1 : 1;
        shopEntry.kKunde = kunde.kKunde;
        shopEntry.kShop = _shopId;
        shopEntry.kSubShop = _subShopId;
        shopEntry.kKundenGruppe = kunde.kKundenGruppe;
        shopEntry.dKundeSeit = kunde.dErstellt.ToShortDateString();
        // The POS customer number is stored as the shop customer number, which is the key
        // FindOrCreateKunde matches on for the next order.
        shopEntry.cShopKundenNr = order.CustomerNumber;
        shopEntry.IstRegistriert = true;
        shopEntry.Save();
    }

    /// <summary>
    /// Nutzt die bereits zugeordneten Kunden, oder wenn diese im Shop pseudonymisiert wurden, sucht anhand von Kundendaten
    /// in der Datenbank nach einem möglichen Kunde. Nutzt die Stammkundendaten aus der Datenbank, und aktualisiert die Daten
    /// Falls der Kunde gefunden wird. Ansonsten wird ein neuer Kunde angelegt.
    /// </summary>
    /// <param name="order">Der zu behandelnde Auftrag</param>
    /// <param name="subShopKunden">Die zum SubShop zugeodneten Kunden</param>
    /// <param name="shopEntry">Der bisher zugeordnete Kunde</param>
    /// <returns>Stammkundendatensatz</returns>
    private cylatroKunde FindOrCreateKunde(OrderEntity order, List<cylatroInetkundeshop> subShopKunden, out cylatroInetkundeshop shopEntry)
    {
        //Belegung des bishern bekannten Kunden
        shopEntry = subShopKunden.FirstOrEmpty(k => string
            .Equals(k.cShopKundenNr, order.CustomerNumber, StringComparison.CurrentCultureIgnoreCase));

        //Falls Kunde bereits in CYLATRO nden, Stammkunde anlegen, falls Kunde bereits angelegt, aktualisieren
        var kunde = shopEntry.kKunde > 0
            ? new cylatroKunde(shopEntry.kKunde)
            : cylatroKundeList.FindByKundenNr(order.CustomerNumber).FirstOrEmpty();

        // With no linked customer and none with the same customer number, the lookup falls back to
        // matching by mail, or by name and address.
        if (kunde.kKunde <= 0)
        {
            kunde = TryGetKunde(order);
            // A customer found that way may already be linked to this sub-shop under another shop
            // customer number; that link is reused so CreateNewInetKundeShop adds no second one.
            if (kunde.kKunde > 0)
            {
                //gucken welche shopkunde dazu gehört
                shopEntry = subShopKunden.FirstOrEmpty(k => k.kKunde == kunde.kKunde);
            }
        }

        // The billing address overwrites these fields for found and new customers alike, and the
        // values flow into the Customer built by GetCustomerFromCustomerOrder.
        kunde.cAnrede = order.BillingAddress.Salutation;
        kunde.cName = order.BillingAddress.LastName;
        kunde.cAdressZusatz = order.BillingAddress.ExtraAddressLine;
        kunde.cBundesland = order.BillingAddress.State;
        kunde.cFax = order.BillingAddress.Fax;
        kunde.cFirma = order.BillingAddress.Company;
        kunde.cMail = order.BillingAddress.EMail;
        kunde.cMobil = order.BillingAddress.Mobile;
        kunde.cOrt = order.BillingAddress.City;
        kunde.cPLZ = order.BillingAddress.ZipCode;
        kunde.cStrasse = order.BillingAddress.Street;
        kunde.cTel = order.BillingAddress.Phone;
        kunde.cTitel = order.BillingAddress.Title;
        kunde.cVorname = order.BillingAddress.FirstName;
        kunde.cZusatz = order.BillingAddress.AddressAddition;
        // Only a customer without an id is completed and saved here; for a found customer, the
        // assignments above stay on the returned object.
        if (kunde.kKunde <= 0)
        {
            // New customer numbers come from the spGetNextNummer stored procedure for the 'Kunde'
            // number range.
            kunde.cKundenNr = DB.getScalar("EXEC [spGetNextNummer] @cName = 'Kunde', @kFirma = 0, @nNoUpdate = 0");
            kunde.cHerkunft = "Kasse";
            kunde.kKundenGruppe = order.BillingAddress.CustomerGroupId > 0
                ? order.BillingAddress.CustomerGroupId
                : cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
            kunde.dErstellt = DateTime.Now;
            // The language is looked up by the order's language ISO among the used languages.
            kunde.kSprache = cylatroSpracheusedList.FindByISO(order.LanguageIso).FirstOrEmpty().kSprache;
            kunde.IstKassenkunde = true;
            kunde.fRabatt = order.BillingAddress.Discount;
            kunde.cUSTID = order.TaxId;
            kunde.cGeburtstag = order.BillingAddress.DateOfBirth;
            // The country is set only when an ISO was sent and the repository finds a matching
            // country; otherwise cISO and cLand stay as the new object has them.
            if (!string.IsNullOrWhiteSpace(order.BillingAddress.CountryIso))
            {
                var land = _auftragImportSerivce.FindCountryByIso(order.BillingAddress.CountryIso);
                if (land != null)
                {
                    kunde.cISO = land.cISO;
                    kunde.cLand = land.cName;
                }
            }
            // The saved customer is returned to GetCustomerFromCustomerOrder, which reads its
            // kKunde for the customer id and the new shop link.
            kunde.Save();
        }

        return kunde;
    }

    /// <summary>
    /// Sucht möglichen Kunde anhand Kundendaten
    /// </summary>
    /// <param name="order">Der zu bahandelnder Auftrag</param>
    /// <returns>Gefundenr Kunde</returns>
    private cylatroKunde TryGetKunde(OrderEntity order)
    {
        cylatroLvkundendaten? foundEntry;

        // Mail is the only criterion when present. Name, city, zip code and street are used only
        // when the billing address has no mail.
        if (!string.IsNullOrEmpty(order.BillingAddress.EMail))
        {
            foundEntry = cylatroLvkundendatenList.FindByMail(order.BillingAddress.EMail).FirstOrDefault();
        }
        else
        {
            // Candidates share the last name, and city and zip code must match exactly, case
            // included. Streets are compared only after both pass through PuzzleStreet.
            foundEntry = cylatroLvkundendatenList
                .FindByName(order.BillingAddress.LastName)
                .FirstOrDefault(k =>
                    string.Equals(k.cOrt, order.BillingAddress.City) &&
                    string.Equals(k.cPLZ, order.BillingAddress.ZipCode) &&
                    string.Equals(PuzzleStreet(k.cStrasse), PuzzleStreet(order.BillingAddress.Street)));
        }

        // No match returns a new, unsaved cylatroKunde; the caller tells the two cases apart by
        // checking kKunde > 0.
        return foundEntry == null
            ? new cylatroKunde()
            : new cylatroKunde(foundEntry.kKunde);
    }

    /// <summary>
    /// Reduces a street to its first half plus the part from its last space, for a rough
    /// comparison. "Hauptstrasse 12" has length 15, so the first 7 characters "Hauptst" are kept
    /// and " 12" is appended, giving "Hauptst  12". A street without a space, such as "Ring", gives
    /// "Ri". Null, empty and strings of up to two characters all give an empty string, so any two
    /// such streets compare equal.
    /// </summary>
    private string PuzzleStreet(string? street)
    {
        if (!string.IsNullOrEmpty(street) && street.Length > 2)
        {
            var length = street.Length / 2;
            var lastIndex = street.LastIndexOf(" ", StringComparison.Ordinal);
            var end = string.Empty;
            var start = street.Substring(0, length);
            // A space at index 0 is ignored, so only a space after the first character adds an end
            // part.
            if (lastIndex > 0)
            {
                end = street.Substring(lastIndex);
            }

            return $"{start} {end}".Trim();
        }

        return string.Empty;
    }


    /// <summary>
    /// Copies the billing address as the shipping address. CountryIso is looked up as a country
    /// name: when a country with that name exists, its ISO is used; otherwise the value is passed
    /// on unchanged.
    /// </summary>
    internal CustomerOrderShippingAddress MapShippingAddressFromPosOrderBillingAddress(CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderBillingAddress billingAddress)
    {
        return new CustomerOrderShippingAddress
        {
            FirstName = billingAddress.FirstName,
            LastName = billingAddress.LastName,
            Company = billingAddress.Company,
            Street = billingAddress.Street,
            ZipCode = billingAddress.ZipCode,
            City = billingAddress.City,
            Phone = billingAddress.Phone,
            Fax = billingAddress.Fax,
            EMail = billingAddress.EMail,
            Salutation = billingAddress.Salutation,
            ExtraAddressLine = billingAddress.ExtraAddressLine,
            Mobile = billingAddress.Mobile,
            Title = billingAddress.Title,
            DeliveryInstruction = string.Empty,
            State = billingAddress.State,
            CountryIso = cylatroLandList.FindByName(billingAddress.CountryIso).FirstOrDefault()?.cISO ??
                         billingAddress.CountryIso
        };
    }

    /// <summary>
    /// Same field copy as the billing variant, but it keeps the POS delivery instruction; the
    /// country is resolved the same way.
    /// </summary>
    internal CustomerOrderShippingAddress MapShippingAddressFromPosOrderShippingAddress(CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderShippingAddress shippingAddress)
    {
        return new CustomerOrderShippingAddress
        {
            FirstName = shippingAddress.FirstName,
            LastName = shippingAddress.LastName,
            Company = shippingAddress.Company,
            Street = shippingAddress.Street,
            ZipCode = shippingAddress.ZipCode,
            City = shippingAddress.City,
            Phone = shippingAddress.Phone,
            Fax = shippingAddress.Fax,
            EMail = shippingAddress.EMail,
            Salutation = shippingAddress.Salutation,
            ExtraAddressLine = shippingAddress.ExtraAddressLine,
            Mobile = shippingAddress.Mobile,
            Title = shippingAddress.Title,
            DeliveryInstruction = shippingAddress.DeliveryInstruction,
            State = shippingAddress.State,
            CountryIso = cylatroLandList.FindByName(shippingAddress.CountryIso).FirstOrDefault()?.cISO ??
                         shippingAddress.CountryIso
        };
    }

    /// <summary>
    /// TaxId is set afterwards by MapAuftragFromOrderEntity, and AddressAddition is mapped to
    /// Additive.
    /// </summary>
    internal CustomerOrderBillingAddress MapBillingAddressFromPosOrderBillingAddress(CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderBillingAddress billingAddress)
    {
        return new CustomerOrderBillingAddress
        {
            FirstName = billingAddress.FirstName,
            LastName = billingAddress.LastName,
            Company = billingAddress.Company,
            Street = billingAddress.Street,
            ZipCode = billingAddress.ZipCode,
            City = billingAddress.City,
            Phone = billingAddress.Phone,
            Fax = billingAddress.Fax,
            EMail = billingAddress.EMail,
            Salutation = billingAddress.Salutation,
            ExtraAddressLine = billingAddress.ExtraAddressLine,
            Mobile = billingAddress.Mobile,
            Title = billingAddress.Title,
            State = billingAddress.State,
            CountryIso = cylatroLandList.FindByName(billingAddress.CountryIso).FirstOrDefault()?.cISO ??
                         billingAddress.CountryIso,
            Additive = billingAddress.AddressAddition
        };
    }

    /// <summary>
    /// Maps every POS item to an order item, keeping the input order. The SKU decides whether the
    /// item is tied to a product or kept as a free position with productId 0 and a note explaining
    /// why. Prices are converted to net, returns are forced negative, and free lines carrying
    /// voucher data become sold vouchers.
    /// </summary>
    internal List<CustomerOrderItem> MapOrderItemsFromPosOrderItems(List<CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderItem> orderItems, CustomerOrder customerOrder)
    {
        var erpOrders = new List<CustomerOrderItem>();
        foreach (var item in orderItems)
        {
            var erpOrder = new CustomerOrderItem();
            int productId = 0;
            // An empty SKU leaves the line a free position without any note.
            if (!string.IsNullOrWhiteSpace(item.Sku))
            {
                var artikel = jallaZaList.FindByArtNr(item.Sku).FirstOrEmpty();
                if (artikel.kArtikel > 0)
                {
                    // A combination parent is never booked as a product.
                    if (artikel.IstVariationsKombiVater)
                    {
                        erpOrder.Note = "Korrigiert zu Freiposition durch POS-Import (Grund: Varkombi-Vater)";
                    }
                    else if (artikel.IstVariationsartikel)
                    {
                        // A variation article is booked as a product only when all of its
                        // properties are of type FREIFELD.
                        if (artikel.Variationseigenschaften
                            .Any(variation => !variation.cTyp.Equals("FREIFELD", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            erpOrder.Note = "Korrigiert zu Freiposition durch POS-Import (Grund: Variationsartikel ohne Variationen)";
                        }
                        else
                        {
                            productId = artikel.kArtikel;
                        }
                    }
                    else
                    {
                        productId = artikel.kArtikel;
                    }
                }
                else
                {
                    erpOrder.Note = "Korrigiert zu Freiposition durch POS-Import (Grund: Artikel nicht gefunden)";
                }
            }

            // Position ids are kept only when the order already has an id; for a new order each
            // item gets 0.
            erpOrder.OrderItemId = customerOrder.OrderId > 0 ? item.OrderPositionId : 0;
            // The resolved id is also written back into the incoming item, so GetVariations below
            // receives it, which is 0 for free positions.
            erpOrder.ProductId = item.ProductId = productId;
            erpOrder.Vat = item.Vat;
            erpOrder.DefaultName = erpOrder.Name = item.Name;
            erpOrder.Sku = item.Sku;
            erpOrder.Unit = item.Unit;
            erpOrder.Discount = item.Discount;
            erpOrder.PurchasePriceNet = item.PurchasePriceNet;
            // Appended, so a correction note set above comes before the POS note.
            erpOrder.Note += item.Note;
            erpOrder.ItemVariations = GetVariations(item.ProductId, item.ItemVariations);
            erpOrder.ConfigitemId = item.ConfigurationitemId;
            erpOrder.UniqueId = item.UniqueId;
            erpOrder.GoodsIssues = [];
            erpOrder.ExternalId = item.ExternalId;
            // Given totals are rounded to two digits away from zero, and missing ones are computed
            // by the item itself.
            erpOrder.TotalPriceNet = item.TotalPriceNet?.Round2DigitsAwayFromZero() ?? item.GetTotalPriceNet();
            erpOrder.TotalPriceGross = item.TotalPriceGross?.Round2DigitsAwayFromZero() ?? item.GetTotalPriceGross();
            // The net unit price is derived from the gross price by dividing by one plus the VAT
            // rate taken as a percentage.
            decimal nettoPrice = item.PriceGross / (decimal.One + item.Vat / 100);
            // IsReturn equal to 1 marks a return. Price and quantity are made negative whatever
            // sign was sent, so a quantity of 2 or -2 both become -2, and the line is always an
            // article line.
            if (item.IsReturn == 1)
            {
                erpOrder.Price = nettoPrice * decimal.MinusOne;
                erpOrder.Quantity = Math.Abs(item.Quantity) * decimal.MinusOne;
                erpOrder.PositionType = Positionstyp.Artikel;
            }
            else
            {
                erpOrder.Price = nettoPrice;
                erpOrder.Quantity = item.Quantity;
                // Only a line that resolved to a product, or a shipping line, keeps the
                // point-of-sale position type. Any other free line becomes a sold
                // voucher when voucher data with a voucher id is present, otherwise a normal line.
                erpOrder.PositionType = productId > 0 || item.PositionType == Positionstyp.Versand
                    ? item.PositionType
                    : item.VoucherData != null && !string.IsNullOrEmpty(item.VoucherData.VoucherId)
                        ? Positionstyp.Gutschein
                        : Positionstyp.Artikel;
                // The redemption amount is the absolute gross total, taken from the rounded total
                // when present. Its date falls back to the current time when the order has no
                // creation date.
                if (erpOrder.PositionType == Positionstyp.Gutschein && item.VoucherData != null)
                {
                    erpOrder.VoucherEinloesung = new()
                    {
                        UsageId = item.VoucherData.VoucherUsageId,
                        VoucherId = item.VoucherData.VoucherId,
                        Amount = Math.Abs(erpOrder.TotalPriceGross ?? item.GetTotalPriceGross()),
                        Eingeloest = customerOrder.CreationDate ?? DateTime.Now
                    };
                }
            }

            erpOrders.Add(erpOrder);
        }
        return erpOrders;
    }

    /// <summary>
    /// Matches the POS variation texts against the property values of the product's variation
    /// combination. The database is queried only when variations were sent. Texts without a match
    /// are skipped, so the result can be shorter than the input.
    /// </summary>
    private List<CustomerOrderItemVariation> GetVariations(int productId, List<CYLATRO.Wawi.Sync.Core.Services.Pos.Order.CustomerOrderItemVariation>? itemVariations)
    {
        var variations = new List<CustomerOrderItemVariation>();
        if (itemVariations != null && itemVariations.Any())
        {
            // The query follows the article's kEigenschaftKombi to its combination values and
            // reads names in the standard language (nStandard = 1). Both cVariantName and
            // cEigenschaftWertName are read from tEigenschaftWertSprache.cName.
            var product = Connection.Query<Variation>(
                """
                SELECT
                	tArtikel.kArtikel AS kProduct,
                    teigenschaftwert.kEigenschaft,
                	tEigenschaftWertSprache.cName AS cVariantName,
                	teigenschaftwert.kEigenschaftWert,
                	tArtikel.cArtNr,
                	tEigenschaftSprache.cName AS cEigenschaftName,	
                	tEigenschaftWertSprache.cName AS cEigenschaftWertName,
                	teigenschaftwert.fAufpreis	
                FROM dbo.tArtikel
                JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
                JOIN dbo.tEigenschaftKombiWert ON tArtikel.kEigenschaftKombi = tEigenschaftKombiWert.kEigenschaftKombi
                JOIN dbo.teigenschaftwert ON tEigenschaftKombiWert.kEigenschaftWert = teigenschaftwert.kEigenschaftWert
                JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaftKombiWert.kEigenschaft
                	AND tEigenschaftSprache.kSprache = tSpracheUsed.kSprache
                JOIN dbo.tEigenschaftWertSprache ON teigenschaftwert.kEigenschaftWert = tEigenschaftWertSprache.kEigenschaftWert
                	AND tEigenschaftWertSprache.kSprache = tSpracheUsed.kSprache
                WHERE tArtikel.kArtikel = @ProductId
                """,
                default, default, new SqlParameter("@ProductId", productId)).ToList();
            foreach (var itemVariation in itemVariations)
            {
                // The first row whose variant or value name equals the POS text, ignoring case, is
                // used.
                var foundVariation = product.FirstOrDefault(item =>
                    item.VariantName.Equals(itemVariation.Variation, StringComparison.InvariantCultureIgnoreCase) ||
                    item.EigenschaftWertName.Equals(itemVariation.Variation, StringComparison.InvariantCultureIgnoreCase));
                if (foundVariation != null)
                {
                    variations.Add(new CustomerOrderItemVariation
                    {
                        Sku = foundVariation.ArtNr,
                        ProductVariationId = foundVariation.EigenschaftId,
                        ProductVariationName = foundVariation.EigenschaftName,
                        ProductVariationValueId = foundVariation.EigenschaftWertId,
                        Surcharge = foundVariation.Aufpreis,
                        ValueName = foundVariation.VariantName
                    });
                }
            }
        }

        return variations;
    }

    /// <summary>
    /// Row type for the variation query in GetVariations; each Column attribute names one alias of
    /// that query.
    /// </summary>
    private class Variation
    {
        [Column("kProduct")]
        public int ProduktId { get; set; }
        [Column("kEigenschaft")]
        public int EigenschaftId { get; set; }
        [Column("cVariantName")]
        public string VariantName { get; set; }
        [Column("kEigenschaftWert")]
        public int EigenschaftWertId { get; set; }
        [Column("cArtNr")]
        public string ArtNr { get; set; }
        [Column("cEigenschaftName")]
        public string EigenschaftName { get; set; }
        [Column("cEigenschaftWertName")]
        public string EigenschaftWertName { get; set; }
        [Column("fAufpreis")]
        public decimal Aufpreis { get; set; }
    }
}
