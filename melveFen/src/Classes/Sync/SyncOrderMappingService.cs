/*
 * Turns a POS order entity into a wawi CustomerOrder, and on the way looks up or creates the
 * database records the order needs. MapAuftragFromOrderEntity is the entry point: it copies the
 * header fields, then resolves the customer (FindCustomer, then FindCustomerByDataFromOrder, then
 * CreateShopCustomerRelation), maps both addresses, maps the items and adds payments. Mapping is
 * not read-only, because new customers, shop-customer links and payment methods can be saved
 * before the order itself is stored. Every helper shares the one connection, the shop and sub shop
 * ids and a single logger proxy. Item mapping can add a "Kostenlos" shipping item and set
 * DeliveryId, but the header step that runs after it assigns DeliveryId again from the shipping
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CYLATRO.Wawi.Sync.Core;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.ConnectorClasses.SaveClasses.Stuff;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Database.ResultSetReaders;
using CYLATRO.Wawi.Sync.Core.Logging.Entries;
using lanvaFen.Linq;
using OrderEntity = CYLATRO.Wawi.Sync.Core.Services.Pos.Order.OrderEntity;
using PosOrder = CYLATRO.Wawi.Sync.Core.Services.Pos.Order;


namespace melveFen.Classes.Sync
{
    /// <summary>
    /// This service takes POS <see cref="OrderEntity"/> models and maps them to local wawi <see cref="CustomerOrder"/> models.
    /// </summary>
    internal class SyncOrderMappingService
    {
        /// <summary>
        /// Connection used by the raw SQL queries in this class, and also handed to the repository
        /// and the shipping-method provider built in the constructor.
        /// </summary>
        private readonly IDbConnection _db;
        /// <summary>
        /// Shop id used for customer lookups, for new shop-customer links, for the company and for
        /// the order's ShopId.
        /// </summary>
        private readonly int _modelMappingShopId;
        /// <summary>
        /// Sub shop that filters the shop customers in GetCustomerFromCustomerOrder and that is
        /// written into new shop-customer links.
        /// </summary>
        private readonly int _subShopId;
        private readonly PosLogger _posLogger;
        private readonly AuftragsimportRepository _auftragsimportRepository;
        private readonly VersandartProvider _versandartProvider;
        
        public SyncOrderMappingService(int shopId, int subShopId, IDbConnection connection, PosLogger logger)
        {
            _modelMappingShopId = shopId;
            _subShopId = subShopId;
            _db = connection;
            // CreateProxy's result is cast to PosLogger, and Modul is set on that proxy rather
            // than on the logger passed in; a proxy of another type would throw
            // InvalidCastException here.
            _posLogger = (PosLogger)logger.CreateProxy();
            _posLogger.Modul = typeof(SyncOrderMappingService);
            
            // Both helpers get the same connection as the queries in this class.
            _auftragsimportRepository = new AuftragsimportRepository(_db);
            _versandartProvider = new VersandartProvider(_db);
        }
        
        
        /// <summary>
        /// Maps a POS <see cref="OrderEntity"/> to a wawi <see cref="CustomerOrder"/>.
        /// </summary>
        /// <param name="orderEntity">Order which should be mapped.</param>
        /// <param name="auftrag">Old wawi order.</param>
        /// <param name="createPayments">Should payments be created for the order.</param>
        /// <returns>CustomerOrder</returns>
        public CustomerOrder MapAuftragFromOrderEntity(
            OrderEntity orderEntity,
            cylatroBestellung auftrag, 
            bool createPayments)
        {
            // Pairs with DebugEndStopwatch at the end under the same label; an exception in
            // between skips the end call.
            _posLogger.DebugStartStopwatch("Mapping OrderEntity to CustomerOrder");

            var customerOrder = new CustomerOrder();
            var shop = new drameTor(_modelMappingShopId);
            var settings = new PosOrderSettingsService(orderEntity.Settings);

            customerOrder.OrderId = orderEntity.OrderId;
            // An empty POS order number falls back to a freshly drawn number for the shop's
            // company.
            customerOrder.OrderNumber = !string.IsNullOrEmpty(orderEntity.OrderNumber)
                ? orderEntity.OrderNumber
                : cylatroBestellung.GetBestellnummer(shop.kFirma);
            customerOrder.Note = orderEntity.Note;
            // An existing wawi order keeps its nPlatform; otherwise the settings choose, e.g.
            // ImportAsWawiOrder true gives Wawi and false gives Upos.
            customerOrder.Plattform = (cylatroPlattform.PlattformTyp)(auftrag?.nPlatform ?? 
                                      (int)((new PosOrderSettingsService(orderEntity.Settings).ImportAsWawiOrder) 
                                          ? cylatroPlattform.PlattformTyp.Wawi : cylatroPlattform.PlattformTyp.Upos));
            customerOrder.CreationDate = orderEntity.CreationDate;
            customerOrder.ShippingInfo = orderEntity.ShippingInfo;
            customerOrder.ShippingDate = orderEntity.ShippingDate;
            customerOrder.ExternalOrderNumber = orderEntity.ExternalOrderNumber;
            customerOrder.Comment = orderEntity.Comment;
            customerOrder.DescriptionType = orderEntity.DescriptionType;
            // The user is the one currently logged in, not anyone taken from the POS order.
            customerOrder.UserId = BenutzerManager.Current.kAngemeldeterBenutzer;
            customerOrder.Factor = orderEntity.Factor;
            customerOrder.CurrencyIso = orderEntity.CurrencyIso;
            customerOrder.CompanyId = shop.kFirma;
            customerOrder.Priority = 10;
            
            // Resolving the customer may save a new customer and a shop-customer link as a side
            // effect.
            customerOrder.Customer = GetCustomerFromCustomerOrder(orderEntity);
            customerOrder.ShippingAddress = MapShippingAddressFromPosOrderShippingAddress(orderEntity.ShippingAddress);
            customerOrder.BillingAddress = MapBillingAddressFromPosOrderBillingAddress(orderEntity.BillingAddress);
            
            // Must run after OrderId and CreationDate are set, because item ids and voucher
            // redemption dates read them; the result goes into customerOrder.OrderItems.
            MapOrderItemsFromPosOrderItems(orderEntity.OrderItems, customerOrder);

            // A blank shipping name is looked up as "Kostenlos"; this overwrites any DeliveryId
            // set by the shipping item added during item mapping.
            customerOrder.DeliveryId = GetVersandartIdFromShippingName(orderEntity.ShippingName);
            customerOrder.LanguageId = GetSpracheIdFromLanguageIso(orderEntity.LanguageIso);
            customerOrder.ShopId = _modelMappingShopId;
            // Both flags take the same settings value.
            customerOrder.IsExternalInvoice = settings.None;
            customerOrder.IsReadOnly = settings.None;
            // An empty payment method name gives 0; any other name is looked up and, if it is
            // missing, created in the database.
            customerOrder.PaymentModuleId = string.IsNullOrEmpty(orderEntity.PaymentMethodName)
                ? 0
                : GetOrCreateZahlungsart(orderEntity.PaymentMethodName).kZahlungsart;

            // Payments is only assigned when createPayments is true; otherwise it is left as the
            // new CustomerOrder has it.
            if (createPayments)
            {
                customerOrder.Payments = new List<CustomerOrderPayment>();

                // A null POS payment list leaves an empty Payments list.
                if (orderEntity.Payments != null)
                {
                    // Only payments whose PaymentId is zero or negative are mapped; payments that
                    // already have a positive id are skipped.
                    foreach (var p in orderEntity.Payments.Where(item => item.PaymentId <= 0))
                    {
                        var customerOrderPayment = new CustomerOrderPayment();
                        var zahlungsart = GetOrCreateZahlungsart(p.PaymentMethodName);
                        // A non-empty voucher usage id marks the payment as a sales voucher, which
                        // sets type Gutschein and attaches a redemption record.
                        var isSalesVoucher = !string.IsNullOrEmpty(p.VoucherUsageId);
                        
                        customerOrderPayment.PaymentMethodId = zahlungsart.kZahlungsart;
                        customerOrderPayment.Amount = p.Amount;
                        customerOrderPayment.IsDeposit = false;
                        customerOrderPayment.PaymentName = zahlungsart.cName;
                        // Every payment gets the order's external number as its transaction id,
                        // and the order's creation date as its date.
                        customerOrderPayment.ExternalTransactionId = orderEntity.ExternalOrderNumber;
                        customerOrderPayment.PaymentType = isSalesVoucher 
                            ? cylatroZahlungBase.Zahlungstyp.Gutschein 
                            : cylatroZahlungBase.Zahlungstyp.Unbekannt;
                        customerOrderPayment.Date = orderEntity.CreationDate;
                        customerOrderPayment.UserId = BenutzerManager.Current.kAngemeldeterBenutzer;

                        if (isSalesVoucher)
                        {
                            customerOrderPayment.VoucherEinloesungEntity = new VoucherEinloesungenEntity
                            {
                                Amount = p.Amount,
                                VoucherId = p.VoucherId,
                                UsageId = p.VoucherUsageId,
                                Eingeloest = orderEntity.CreationDate,
                                ZahlungsartId = customerOrderPayment.PaymentMethodId
                            };
                        }

                        customerOrder.Payments.Add(customerOrderPayment);
                        _posLogger.Debug($"Payment {zahlungsart.cName} with amount {p.Amount} added to customer order.");
                        
                    }
                }
            }
           
            _posLogger.DebugEndStopwatch("Mapping OrderEntity to CustomerOrder");
            return customerOrder;
        }
        
        /// <summary>
        /// Gets a customer by a customer order.
        /// </summary>
        /// <param name="order">CustomerOrder</param>
        /// <returns>Customer</returns>
        internal Customer GetCustomerFromCustomerOrder(OrderEntity order)
        {
            var customer = new Customer();
            // Loads the shop's customer links and keeps only those of this sub shop, so a link in
            // another sub shop is not matched.
            var shopCustomers = cylatroInetkundeshopList
                .FindByShop(_modelMappingShopId)
                .Where(item => item.kSubShop == _subShopId)
                .ToList();

            // The returned customer already carries the billing address fields and has been saved
            // if it was new; shopKunde is the matching link or an empty one.
            var cylatroKunde = FindCustomer(order, shopCustomers, out var shopKunde);
            
            customer.LastName = cylatroKunde.cName;
            customer.ExtraAddressLine = cylatroKunde.cAdressZusatz;
            customer.Salutation = cylatroKunde.cAnrede;
            customer.State = cylatroKunde.cBundesland;
            customer.Fax = cylatroKunde.cFax;
            customer.Company = cylatroKunde.cFirma;
            // The ISO comes from the customer's country, or from the billing address when that is
            // empty.
            customer.CountryIso = !string.IsNullOrEmpty(cylatroKunde.Land.cISO) ? cylatroKunde.Land.cISO : order.BillingAddress.CountryIso;
            customer.EMail = cylatroKunde.cMail;
            customer.Mobile = cylatroKunde.cMobil;
            customer.City = cylatroKunde.cOrt;
            customer.ZipCode = cylatroKunde.cPLZ;
            customer.Street = cylatroKunde.cStrasse;
            customer.Phone = cylatroKunde.cTel;
            customer.Title = cylatroKunde.cTitel;
            customer.FirstName = cylatroKunde.cVorname;
            customer.DeliveryInstruction = cylatroKunde.cZusatz;
            customer.CustomerNumber = cylatroKunde.cKundenNr;
            // Monetary values are always decimals. Discount = -1 if we dont have a discount from the POS.
            customer.Discount = order.BillingAddress.Discount >= 0 ? (decimal)order.BillingAddress.Discount : (decimal)cylatroKunde.fRabatt;
            // The VAT number always comes from the order, not from the stored customer.
            customer.VatNumber = order.TaxId;
            customer.WebsiteUrl = cylatroKunde.cWWW;
            customer.Origin = cylatroKunde.cHerkunft;
            // A group id of zero or below falls back to the standard customer group, just as new
            // customers get in FindCustomer.
            customer.CustomerGroupId = order.BillingAddress.CustomerGroupId <= 0
                ? cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe
                : order.BillingAddress.CustomerGroupId;
            customer.Birthday = order.BillingAddress.Birthday;
            customer.CreationDate = cylatroKunde.dErstellt;
            customer.CustomerCategoryId = cylatroKunde.kKundenKategorie;
            customer.LanguageId = cylatroKunde.Sprache.kSprache;
            // Active and CashCustomer are set to true whatever the stored customer holds.
            customer.Active = true;
            customer.Barrier = cylatroKunde.IstGesperrt;
            customer.CashCustomer = true;
            customer.Newsletter = cylatroKunde.IstNewsletterAktiv;
            customer.Id = cylatroKunde.kKunde;

            // Runs after the fields are copied; it only writes when the customer has no link yet
            // in this sub shop.
            CreateShopCustomerRelation(order, shopKunde, cylatroKunde);

            return customer;
        }

        private void CreateShopCustomerRelation(OrderEntity order, 
            cylatroInetkundeshop shopKunde, 
            cylatroKunde cylatroKunde)
        {
            // A link that already points to a customer is left as it is; otherwise the empty
            // object from FindCustomer is filled in and saved.
            if (shopKunde.kKunde > 0)
            {
                return;
            }

            // The next kInetKunde is the highest in the whole shop plus one, across all sub shops;
            // e.g. a maximum of 41 gives 42, and no links gives 1.
            var shopCustomers = cylatroInetkundeshopList.FindByShop(_modelMappingShopId);
            shopKunde.kInetKunde = shopCustomers.Any() ? shopCustomers.Max(k => k.kInetKunde) + 1 : 1;
            shopKunde.kKunde = cylatroKunde.kKunde;
            shopKunde.kShop = _modelMappingShopId;
            shopKunde.kSubShop = _subShopId;
            shopKunde.kKundenGruppe = cylatroKunde.kKundenGruppe;
            // Stored as a short date string, so its format follows the current culture.
            shopKunde.dKundeSeit = cylatroKunde.dErstellt.ToShortDateString();
            // Storing the POS customer number lets the next FindCustomer call match this link at
            // its first step.
            shopKunde.cShopKundenNr = order.CustomerNumber;
            shopKunde.IstRegistriert = true;
            shopKunde.Save();
        }

        private cylatroKunde FindCustomer(
            OrderEntity order,
            List<cylatroInetkundeshop> shopCustomers,
            out cylatroInetkundeshop shopKunde)
        {
            // Matches the POS customer number against the sub shop links, ignoring case under the
            // current culture; the code treats kKunde of zero or below as no match.
            shopKunde = shopCustomers.FirstOrEmpty(k => string.Equals(k.cShopKundenNr, order.CustomerNumber, StringComparison.CurrentCultureIgnoreCase));
            // A linked customer is loaded by id; otherwise the customer number is searched across
            // all customers.
            var kunde = shopKunde.kKunde > 0 ? new cylatroKunde(shopKunde.kKunde) : cylatroKundeList.FindByKundenNr(order.CustomerNumber).FirstOrEmpty();
            
            if (kunde.kKunde <= 0)
            {
                // Last fallback is a search by e-mail, or by name and address when there is no
                // e-mail.
                kunde = FindCustomerByDataFromOrder(order);
                
                if (kunde.kKunde > 0)
                {
                    // Looks for this sub shop's link to the customer found by data, so
                    // CreateShopCustomerRelation does not add a second one.
                    shopKunde = shopCustomers.FirstOrEmpty(k => k.kKunde == kunde.kKunde);
                }
            }
            
            // The billing address overwrites these fields for found and new customers alike; for
            // an existing customer they are only set on the object, since Save below runs only for
            // new ones.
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
            
            if (kunde.kKunde <= 0)
            {
                // A new customer number is drawn from the SQL function fnGetNextNumber for tKunde.
                kunde.cKundenNr = DB.getScalar("SELECT dbo.fnGetNextNumber('tKunde')");
                // New customers created here are marked with origin "SYNC".
                kunde.cHerkunft = "SYNC";
                kunde.kKundenGruppe = order.BillingAddress.CustomerGroupId > 0
                    ? order.BillingAddress.CustomerGroupId
                    : cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
                kunde.dErstellt = DateTime.Now;
                kunde.kSprache = cylatroSpracheusedList.FindByISO(order.LanguageIso).FirstOrEmpty().kSprache;
                kunde.IstKassenkunde = true;
                kunde.fRabatt = order.BillingAddress.Discount;
                kunde.cUSTID = order.TaxId;
                kunde.cGeburtstag = order.BillingAddress.DateOfBirth;
                // The country is only set when the ISO is not blank and the repository finds it.
                if (!string.IsNullOrWhiteSpace(order.BillingAddress.CountryIso))
                {
                    var land = _auftragsimportRepository.FindCountryByIso(order.BillingAddress.CountryIso);
                    if (land != null)
                    {
                        kunde.cISO = land.cISO;
                        kunde.cLand = land.cName;
                    }
                }
                kunde.Save();
            }
            return kunde;
        }

        private cylatroKunde FindCustomerByDataFromOrder(OrderEntity order)
        {
            cylatroLvkundendaten foundCustomer = null;
            
            // With an e-mail, the first customer data row with that mail wins; name and address
            // are not checked.
            if (!string.IsNullOrEmpty(order.BillingAddress.EMail))
            {
                foundCustomer = cylatroLvkundendatenList.FindByMail(order.BillingAddress.EMail).FirstOrDefault();
            }
            else
            {
                // Without an e-mail, last name must match and city, zip code and normalized street
                // must be equal under string.Equals, which is case-sensitive.
                foundCustomer = cylatroLvkundendatenList.FindByName(order.BillingAddress.LastName)
                    .FirstOrDefault(k =>
                        string.Equals(k.cOrt, order.BillingAddress.City)
                        && string.Equals(k.cPLZ, order.BillingAddress.ZipCode)
                        && string.Equals(OnlyChangeHouseNumberPosition(k.cStrasse), OnlyChangeHouseNumberPosition(order.BillingAddress.Street))
                    );
            }
            
            // No match gives an empty customer, which FindCustomer treats as not found through
            // kKunde of zero or below.
            if (foundCustomer == null)
            {
                return new cylatroKunde();
            }

            return new cylatroKunde(foundCustomer.kKunde);
        }

        /// <summary>
        /// Builds the comparison key for streets: the first half of the string plus the text from
        /// its last space onward. Example "Hauptstrasse 12": length 15, middle 7, so "Hauptst",
        /// last space at 12 gives " 12", result "Hauptst  12". "Main" has no space and becomes
        /// "Ma".
        /// </summary>
        private string OnlyChangeHouseNumberPosition(string str)
        {
            // Null, empty and strings of up to two characters all give "", so two such streets
            // compare equal.
            if (!string.IsNullOrEmpty(str) && str.Length > 2)
            {
                var middle = str.Length / 2;

                // Find last number
                var lastSpace = str.LastIndexOf(" ", StringComparison.Ordinal);
                var houseNumber = string.Empty;

                var firstStr = str.Substring(0, middle);

                // A space at index 0 is not taken as a house number separator.
                if (lastSpace > 0)
                {
                    houseNumber = str.Substring(lastSpace);
                }
               
                return (firstStr + " " + houseNumber).Trim();
            }

            return "";
        }

        internal CustomerOrderShippingAddress MapShippingAddressFromPosOrderShippingAddress(
            PosOrder.CustomerOrderShippingAddress shippingAddress)
        {
            // The incoming CountryIso is looked up by country name; if a country is found its cISO
            // is used, otherwise the incoming value is kept.
            var country = cylatroLandList.FindByName(shippingAddress.CountryIso).FirstOrDefault();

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
                CountryIso = country?.cISO ?? shippingAddress.CountryIso
            };
        }

        internal CustomerOrderBillingAddress MapBillingAddressFromPosOrderBillingAddress(
            PosOrder.CustomerOrderBillingAddress billingAddress)
        {
            // Same country lookup as for the shipping address.
            var country = cylatroLandList.FindByName(billingAddress.CountryIso).FirstOrDefault();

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
                CountryIso = country?.cISO ?? billingAddress.CountryIso,
                Additive = billingAddress.AddressAddition,
                ToAttention = billingAddress.ToTheAttention
            };
        }

        internal void MapOrderItemsFromPosOrderItems(
            List<PosOrder.CustomerOrderItem> orderItems,
            CustomerOrder customerOrder)
        {
            var customerOrderItems = new List<CustomerOrderItem>();

            foreach (var orderItem in orderItems)
            {
                var customerOrderItem = new CustomerOrderItem();
                var productId = 0;

                // Items without a SKU keep product id 0 and get no note here.
                if (!string.IsNullOrWhiteSpace(orderItem.Sku))
                {
                    var wawiProduct = jallaZaList.FindByArtNr(orderItem.Sku).FirstOrEmpty();
                    
                    if (wawiProduct.kArtikel > 0)
                    {
                        // Variation combination parents and variation articles with any property
                        // type other than "Artikelvariation" get a note and product id 0; an
                        // unknown SKU gets "Artikel nicht gefunden".
                        if (wawiProduct.IstVariationsKombiVater)
                        {
                            customerOrderItem.Note = "Variationskombi Vater wird nicht an POS uebergeben!";
                        }
                        else
                        {
                            // Check if wawiProduct is a variation parent
                            if (wawiProduct.IstVariationsartikel && wawiProduct.Variationseigenschaften.Any(v => !v.cTyp.Equals("Artikelvariation", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                customerOrderItem.Note = "Variationsvater wird nicht an POS uebergeben!";
                            }
                            else
                            {
                                productId = wawiProduct.kArtikel;
                            }
                        }
                    }
                    else
                    {
                        customerOrderItem.Note = "Artikel nicht gefunden";
                    }
                }

                // Position ids are kept only when the order already has an id; a new order gets 0
                // so positions are treated as new.
                customerOrderItem.OrderItemId = customerOrder.OrderId > 0 ? orderItem.OrderPositionId : 0;
                // Also writes the resolved product id back into the POS item, which the variation
                // lookup below reads.
                customerOrderItem.ProductId = orderItem.ProductId = productId;
                customerOrderItem.Vat = orderItem.Vat;
                customerOrderItem.DefaultName = customerOrderItem.Name = orderItem.Name;
                customerOrderItem.Sku = orderItem.Sku;
                customerOrderItem.Unit = orderItem.Unit;
                customerOrderItem.Discount = orderItem.Discount;
                customerOrderItem.PurchasePriceNet = orderItem.PurchasePriceNet;
                // Appends the POS note after any note set above.
                customerOrderItem.Note += orderItem.Note;
                customerOrderItem.ItemVariations = GetItemVariationsForOrderItem(orderItem.ProductId, orderItem.ItemVariations);
                customerOrderItem.ConfigitemId = orderItem.ConfigurationitemId;
                customerOrderItem.UniqueId = orderItem.UniqueId;
                customerOrderItem.GoodsIssues = new List<CustomerOrderGoodsIssue>();
                customerOrderItem.ExternalId = orderItem.ExternalId;
                
                // Net price derived from gross; e.g. gross 119 at VAT 19 gives 119 / 119 * 100 =
                // 100.
                var priceNet = orderItem.PriceGross / (100 + orderItem.Vat) * 100;

                // Returns negate gross and net prices and force the quantity negative, so both 2
                // and -2 become -2.
                if (orderItem.IsReturn == 1)
                {
                   customerOrderItem.PriceGross = -orderItem.PriceGross;
                   customerOrderItem.Price = -priceNet;
                   customerOrderItem.Quantity = -Math.Abs(orderItem.Quantity); 
                   customerOrderItem.PositionType = cylatroBestellposBase.Positionstypen.Ruecknahme;
                }
                else 
                {
                    customerOrderItem.PriceGross = orderItem.PriceGross;
                    customerOrderItem.Price = priceNet;
                    customerOrderItem.Quantity = orderItem.Quantity;
                    // A found product or a shipping position keeps the POS type; otherwise a
                    // voucher with an id becomes GutscheineSalesVoucher, and anything else becomes
                    // Standard.
                    customerOrderItem.PositionType =
                        productId > 0 || orderItem.PositionType == cylatroBestellposBase.Positionstypen.Versand 
                            ? orderItem.PositionType 
                            : orderItem.VoucherData != null && !string.IsNullOrEmpty(orderItem.VoucherData.VoucherId) 
                                ? cylatroBestellposBase.Positionstypen.GutscheineSalesVoucher : cylatroBestellposBase.Positionstypen.Standard;

                    if(customerOrderItem.PositionType == cylatroBestellposBase.Positionstypen.GutscheineSalesVoucher && orderItem.VoucherData != null)
                    {
                        // The redeemed amount is the absolute gross price, dated at the order's
                        // creation date or at the current time when that is null.
                        customerOrderItem.VoucherEinloesung = new VoucherEinloesungenEntity
                        {
                            UsageId = orderItem.VoucherData.VoucherUsageId,
                            VoucherId = orderItem.VoucherData.VoucherId,
                            Amount = Math.Abs(orderItem.PriceGross),
                            Eingeloest = customerOrder.CreationDate ?? DateTime.Now
                        };
                    }
                }

                customerOrderItems.Add(customerOrderItem);
            }

            // A "Kostenlos" shipping item is added only when no position is a shipping position
            // and at least one POS item is not a return; an order made up only of returns gets
            // none.
            if (customerOrderItems.All(item => item.PositionType != cylatroBestellposBase.Positionstypen.Versand))
            {
                if (orderItems.Any(item => item.IsReturn == 0))
                {
                    var shippingItem = GetShippingItemForOrder(customerOrder);
                    if (shippingItem != null)
                    {
                        customerOrderItems.Add(shippingItem);
                    }
                }
            }

            customerOrder.OrderItems = customerOrderItems;
        }

        private CustomerOrderItem GetShippingItemForOrder(CustomerOrder customerOrder)
        {
            _posLogger.DebugStartStopwatch("CustomerOrderRepository.getShippingItemForOrder");

            CustomerOrderItem customerOrderItem = null;
            // Always uses the shipping method named "Kostenlos"; when it is missing, a warning is
            // logged and null is returned.
            var versandart = cylatroVersandartList.FindByName("Kostenlos").FirstOrDefault();

            if (versandart != null)
            {
                customerOrderItem = new CustomerOrderItem
                {
                    Name = versandart.cName,
                    DefaultName = versandart.cName,
                    PriceGross = (decimal)versandart.fPrice,
                    Price = (decimal)(versandart.fPrice / (1.0 + versandart.fMwSt / 100.0)),
                    Vat = (decimal)versandart.fMwSt,
                    Quantity = 1,
                    PositionType = cylatroBestellposBase.Positionstypen.Versand
                };
                // Sets the order's delivery id as a side effect.
                customerOrder.DeliveryId = versandart.kVersandArt;
                
                _posLogger.Debug("Versandart \"Kostenlos\" gefunden.");
            }
            else
            {
                _posLogger.Warning("Versandart \"Kostenlos\" nicht gefunden.");
            }
            
            _posLogger.DebugEndStopwatch("CustomerOrderRepository.getShippingItemForOrder");
            return customerOrderItem;
        }
        
        private List<CustomerOrderItemVariation> GetItemVariationsForOrderItem(
            int productId,
            List<PosOrder.CustomerOrderItemVariation> itemVariations)
        {
            var customerOrderItemVariations = new List<CustomerOrderItemVariation>();

            // A null or empty variation list returns an empty list without running the query.
            if (itemVariations != null && itemVariations.Any())
            {
                // One row per property value of the product, ordered by property and value sort;
                // cVariantName and cEigenschaftWertName both hold the value name.
                var variations = _db.Query<ItemVariationRow>(
                "SELECT pro.kProduct, eig.kEigenschaft, egw.cName AS cVariantName, egw.kEigenschaftWert, pro.cArtNr, eig.cName AS cEigenschaftName, egw.cName AS cEigenschaftWertName, egw.fAufpreis " +
                "FROM tProduct AS pro " +
                "LEFT JOIN tEigenschaft AS eig ON eig.kArtikel = pro.kProdukt " +
                "LEFT JOIN tEigenschaftWert AS egw ON egw.kEigenschaft = eig.kEigenschaft " +
                "WHERE pro.kProduct = @productId ORDER BY eig.nSort, egw.nSort, pro.cArtNr", 
                    new SqlParameter("@productId", productId));


                foreach (var customerOrderItemVariation in itemVariations)
                {
                    // The first row whose value name matches the POS variation text, ignoring
                    // case, is used; POS variations without a match are dropped.
                    var itemVar = variations.FirstOrDefault(item =>
                        item.VariantName.Equals(customerOrderItemVariation.Variation,
                            StringComparison.InvariantCultureIgnoreCase)
                        || item.EigenschaftWertName.Equals(customerOrderItemVariation.Variation,
                            StringComparison.InvariantCultureIgnoreCase));
                    if (itemVar != null)
                    {
                        customerOrderItemVariations.Add(new CustomerOrderItemVariation
                        {
                            Sku = itemVar.ArtNr,
                            ProductVariationId = itemVar.EigenschaftId,
                            ProductVariationName = itemVar.EigenschaftName,
                            ProductVariationValueId = itemVar.EigenschaftWertId,
                            Surcharge = itemVar.Aufpreis,
                            ValueName = itemVar.VariantName
                        });
                    }
                }
            }

            return customerOrderItemVariations;
        }

        internal int GetVersandartIdFromShippingName(string shippingName)
        {
            // A blank name falls back to "Kostenlos"; the id comes from the provider's result.
            return _versandartProvider.GetVersandart(
                string.IsNullOrWhiteSpace(shippingName) ? "Kostenlos" : shippingName
            ).kVersandArt;
        }

        private ixdaZa FindPaymentMethodByName(string name)
        {
            // An active payment method with this exact name is preferred; if none is found, any
            // method with that name is taken.
            var paymentMethodId = _db.ExecuteScalar<int>(
                @"SELECT TOP 1 kZahlungsart FROM tZahlungsart WHERE nActive = 1 AND cName = @name",
                new SqlParameter("@name", name)
            );

            if (paymentMethodId <= 0)
            {
                paymentMethodId = _db.ExecuteScalar<int>(
                    @"SELECT TOP 1 kZahlungsart FROM tZahlungsart WHERE cName = @name",
                    new SqlParameter("@name", name)
                );
            }

            // The returned object can have an id of zero or below when neither query finds
            // anything, which GetOrCreateZahlungsart checks.
            return new ixdaZa(paymentMethodId);
        }

        internal ixdaZa GetOrCreateZahlungsart(string paymentMethodName)
        {
            var zahlungsart = FindPaymentMethodByName(paymentMethodName);
            if (zahlungsart.kZahlungsart <= 0)
            {
                // A missing payment method is created under the POS name, so later orders with the
                // same name find it.
                zahlungsart = new ZahlungsartHelper().CreateNewZahlungsart(paymentMethodName);
            }
            return zahlungsart;
        }

        internal int GetSpracheIdFromLanguageIso(string languageIso)
        {
            // Matches the ISO against cISO639 or localization and ignores rows flagged
            // IstWaehrungsstandard.
            var sprachId = _db.ExecuteScalar<int>(
                "SELECT kSprache FROM tSprache " +
                "WHERE ( (cISO639 = @languageIso) OR (localization = @languageIso) ) " +
                "AND (IstWaehrungsstandard = 0);",
                new SqlParameter("@languageIso", languageIso)
            );

            if (sprachId > 0)
            {
                return sprachId;
            }

            _posLogger.Warning("GetSpracheIdFromLanguageIso: Spracheinstellung für Sprachiso:" + languageIso +
                             " nicht gefunden. Standard Sprache wird verwendet");

            // A result of zero or below logs a warning and falls back to the standard language.
            return cylatroSpracheusedList.Standard.kSprache;
        }

        /// <summary>
        /// Row shape for the variation query; each Column attribute maps a column alias from that
        /// query onto a property.
        /// </summary>
        private class ItemVariationRow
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
}
