/*
 * Turns an XML order document into a list of CustomerOrder objects after checking it against a
 * schema kept in the resources. Import stores the options and repository in fields, then maps each
 * child of the root element through GetOrder, which calls the helpers for the customer, addresses,
 * payment info, items, variations and payments. Most helpers take a value from the XML and fall
 * back to a record looked up through the repository, so Import must run before any helper because
 * they read _repository and _importOptions. Dates are read in three fixed formats and decimals
 * with a dot as separator. An unknown payment method throws, while other failed lookups fall back
 * to empty objects or default values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using static prireTec.classes.solsaTec.cylatroPlattform;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using mellaRel.Properties;

namespace melveFen.Classes.Auftragsimport.XmlImporter
{
    /// <summary>
    /// The fields set by Import are read by the helpers, so an instance holds the options and
    /// repository of its most recent Import call.
    /// </summary>
    internal class XmlOldWawiOrderImport : IXMLOrderImport
    {
        /// <summary>
        /// Set once in the constructor. It is copied onto every order and decides CashCustomer in
        /// GetCustomer.
        /// </summary>
        private readonly PlattformTyp _platform;
        /// <summary>
        /// May be null. GetBillingAddress reads it with ?., and a null value there leaves only the
        /// FilledFromDB test deciding between XML and stored values.
        /// </summary>
        private ImportOptions _importOptions;
        private AuftragsimportRepository _repository;

        public XmlOldWawiOrderImport(PlattformTyp platform)
        {
            _platform = platform;
        }

        /// <summary>
        /// Schema text that Import hands to XmlValidator before reading any element.
        /// </summary>
        public string XsdString => Resources.OldWawiXsd;

        public List<CustomerOrder> Import(XDocument document, ImportOptions importOptions, AuftragsimportRepository repository)
        {
            // Validation runs before the fields are assigned, so a rejected document throws
            // ValidateException, wrapping the validator's exception, and leaves the previous
            // options and repository in place.
            if (!XmlValidator.TryValidate(document, XsdString, out var exception))
            {
                throw new ValidateException(exception);
            }

            _importOptions = importOptions;
            _repository = repository;

            var root = document.Root;
            // A missing root yields null, not an empty list, so callers have to handle both.
            if (root == null)
            {
                return null;
            }

            // Each direct child of the root is treated as one order. ToList evaluates every order
            // here, so an exception from any one of them, such as an unknown payment method, ends
            // the call with no list returned.
            return root.Elements().Select(GetOrder).ToList();
        }

        private CustomerOrder GetOrder(XElement order)
        {
            // The payment method is looked up by its name. A name that is not found stops this
            // order with PaymentTypeNotFoundException, because its kZahlungsart and cName are
            // needed for PaymentModuleId and the payment entry.
            var paymentMethodName = (string)order.Element("cZahlungsartName");
            var paymentMethod = _repository.FindPaymentMethodByName(paymentMethodName);
            if (paymentMethod == null)
            {
                throw new PaymentTypeNotFoundException(paymentMethodName);
            }

            // The shipping method is optional: when the name is not found, deliveryMethod is null
            // and DeliveryId becomes 0.
            var deliveryMethod = _repository.FindShippingMethodByName((string)order.Element("cVersandartName"));
            // The out record is needed below as the fallback for Payment when nZahlungsziel is
            // missing.
            var customerModel = GetCustomer(order.Element("tkunde"), out var customer);

            // Fallbacks in this initializer: UserId becomes the logged-in user, LanguageId the
            // repository's default language when cSprache is not found, and CreationDate the
            // current time. In Comment, "a\r\nb" becomes "a", then Environment.NewLine, then "b".
            // A missing or empty fBezahlt counts as 0, which gives an empty Payments list. The
            // tkunde element is read twice, by GetCustomer and GetBillingAddress, and each does
            // its own customer lookup.
            return new CustomerOrder
            {
                OrderItems = order.Elements("twarenkorbpos").Select(GetOrderItem).ToList(),
                Customer = customerModel,
                ShippingAddress = GetShippingAddress(order.Element("tlieferadresse")),
                BillingAddress = GetBillingAddress(order.Element("tkunde")),
                PaymentInfo = GetPaymentInfo(order.Element("tzahlungsinfo")),
                CompanyId = order.Attribute("kFirma").GetIntOrDefault(),
                UserId = order.Attribute("kBenutzer").GetIntOrDefault(BenutzerManager.Current.kAngemeldeterBenutzer),
                LanguageId = _repository.FindLanguageByIso((string)order.Element("cSprache"))?.kSprache ?? _repository.FindDefaultLanguage().kSprache,
                CurrencyIso = (string)order.Element("cWaehrung"),
                OrderNumber = (string)order.Element("cBestellNr"),
                ExternalOrderNumber = (string)order.Element("cExterneBestellNr"),
                DeliveryId = deliveryMethod?.kVersandArt ?? 0,
                DeliveryDate = GetDateOrDefault(order.Element("dLieferDatum")),
                DescriptionType = order.Element("cBeschreibung").GetDescriptionTypeOrDefault(_repository.FindOptionByKey(cylatroOptionsList.Keys.Bestellmail_Artikelbeschreibung_Bestellseite)?.cValue),
                Comment = ((string)order.Element("cKommentar")).Replace("\r", string.Empty).Replace("\n", Environment.NewLine),
                Note = (string)order.Element("cBemerkung"),
                CreationDate = GetDateOrDefault(order.Element("dErstellt"), DateTime.Now),
                PaymentModuleId = paymentMethod.kZahlungsart,
                Payment = order.Element("nZahlungsziel").GetIntOrDefault(customer.nZahlungsziel),
                Payments = GetPayments(order.Element("fBezahlt")?.IsEmpty != false ? 0 : GetDecimal(order.Element("fBezahlt")), GetDateOrDefault(order.Element("dBezahltDatum")), paymentMethod),
                Plattform = _platform,
                BillNumber = order.Attribute("cRechnungsNr").GetStringOrDefault(),
                IsReverseCharge = order.Attribute("nIsReverseCharge").GetBoolOrDefault()
            };
        }

        /// <summary>
        /// Builds at most one active payment. For example, an amount of 0 or a missing date gives
        /// an empty list, while 12.50 with a parsed date gives one entry of 12.50 with the method's
        /// id and name.
        /// </summary>
        private List<CustomerOrderPayment> GetPayments(decimal amount, DateTime? date, ixdaZa paymentMethod)
        {
            if (amount <= 0 || !date.HasValue)
            {
                return new List<CustomerOrderPayment>();
            }

            return new List<CustomerOrderPayment>
            {
                new CustomerOrderPayment
                {
                    Amount = amount,
                    PaymentMethodId = paymentMethod.kZahlungsart,
                    PaymentName = paymentMethod.cName,
                    PaymentType = cylatroZahlung.Zahlungstyp.Aktiv,
                    Date = date.Value
                }
            };
        }

        private Customer GetCustomer(XElement customerElement, out cylatroKunde customer)
        {
            // The customer number is tried first, then the kKunde attribute. If neither matches,
            // an empty cylatroKunde is used, so every later customer.* fallback reads that
            // object's default values.
            customer = _repository.FindCustomerByNumber((string)customerElement.Element("cKundenNr")) ?? _repository.FindCustomerById(customerElement.Attribute("kKunde").GetIntOrDefault()) ?? new cylatroKunde();
            // The XML attributes override the stored category, group and language ids. Without
            // them, the stored values are used, which for the empty fallback customer are its
            // defaults.
            var customerModel = new Customer
            {
                Id = customer.kKunde,
                CustomerCategoryId = customerElement.Attribute("kKundenKategorie").GetIntOrDefault(customer.kKundenKategorie),
                CustomerGroupId = customerElement.Attribute("kKundenGruppe").GetIntOrDefault(customer.kKundenGruppe),
                LanguageId = customerElement.Attribute("kSprache").GetIntOrDefault(customer.kSprache)
            };
            // The stored number is used only when the XML number is null or empty and a stored
            // customer with a non-zero kKunde was found, for example through the kKunde attribute.
            // Otherwise the XML value is kept, even if it is empty.
            customerModel.CustomerNumber = string.IsNullOrEmpty((string)customerElement.Element("cKundenNr")) && customer.kKunde != 0 ? customer.cKundenNr : (string)customerElement.Element("cKundenNr");
            // From here on, each field takes the XML element through GetStringOrDefault with the
            // stored value as the default. Note that LastName falls back to cName and EMail to
            // cEMail.
            customerModel.Salutation = customerElement.Element("cAnrede").GetStringOrDefault(customer.cAnrede);
            customerModel.Title = customerElement.Element("cTitel").GetStringOrDefault(customer.cTitel);
            customerModel.FirstName = customerElement.Element("cVorname").GetStringOrDefault(customer.cVorname);
            customerModel.LastName = customerElement.Element("cNachname").GetStringOrDefault(customer.cName);
            customerModel.Company = customerElement.Element("cFirma").GetStringOrDefault(customer.cFirma);
            customerModel.Street = customerElement.Element("cStrasse").GetStringOrDefault(customer.cStrasse);
            customerModel.ExtraAddressLine = customerElement.Element("cAdressZusatz").GetStringOrDefault(customer.cAdressZusatz);
            customerModel.ZipCode = customerElement.Element("cPLZ").GetStringOrDefault(customer.cPLZ);
            customerModel.City = customerElement.Element("cOrt").GetStringOrDefault(customer.cOrt);
            customerModel.State = customerElement.Element("cBundesland").GetStringOrDefault(customer.cBundesland);
            // The chosen country text is resolved by the GetCountry extension, and only its cISO
            // is kept.
            customerModel.CountryIso = this.GetCountry(customerElement.Element("cLand").GetStringOrDefault(customer.cLand), _repository).cISO;
            customerModel.Phone = customerElement.Element("cTel").GetStringOrDefault(customer.cTel);
            customerModel.Mobile = customerElement.Element("cMobil").GetStringOrDefault(customer.cMobil);
            customerModel.Fax = customerElement.Element("cFax").GetStringOrDefault(customer.cFax);
            customerModel.EMail = customerElement.Element("cMail").GetStringOrDefault(customer.cEMail);
            customerModel.VatNumber = customerElement.Element("cUSTID").GetStringOrDefault(customer.cUSTID);
            customerModel.WebsiteUrl = customerElement.Element("cWWW").GetStringOrDefault(customer.cWWW);
            // Only "Y", in any case, gives true. For example "y" gives true, while "N" or an
            // absent value with nothing stored gives false.
            customerModel.Newsletter = string.Equals(customerElement.Element("cNewsletter").GetStringOrDefault(customer.cNewsletter), "Y", StringComparison.InvariantCultureIgnoreCase);
            // The XML date in one of the three formats of GetDateOrDefault comes first. Next the
            // stored cGeburtstag, parsed with the current culture, is tried; if both fail the
            // birthday is null.
            customerModel.Birthday = GetDateOrDefault(customerElement.Element("dGeburtstag"), DateTime.TryParse(customer.cGeburtstag, out var parsedBirthday) ? parsedBirthday : null);
            customerModel.Discount = customerElement.Element("fRabatt").GetDecimalOrDefault((decimal)customer.fRabatt);
            customerModel.Origin = customerElement.Element("cHerkunft").GetStringOrDefault(customer.cHerkunft);
            // The XML date wins. Otherwise the stored dErstellt is used, except that
            // DateTime.MinValue, as on a new empty record, is replaced by the current time.
            customerModel.CreationDate = GetDateOrDefault(customerElement.Element("dErstellt"), customer.dErstellt == DateTime.MinValue ? DateTime.Now : customer.dErstellt);
            // Attributes with an empty name or value are dropped, so a tkundenattribute with only
            // cName gives nothing.
            customerModel.Attributes = customerElement.Elements("tkundenattribute")
                .Select(GetCustomerAttr)
                .Where(item => !string.IsNullOrEmpty(item.Key) && !string.IsNullOrEmpty(item.Value)).ToList();
            // True on every platform except eBayPlus. On eBayPlus it is true only for an existing
            // customer (kKunde > 0) flagged IstKassenkunde.
            customerModel.CashCustomer = _platform != PlattformTyp.eBayPlus || (customer.kKunde > 0 && customer.IstKassenkunde);
            // Only a stored customer can be blocked. The empty fallback record gives false because
            // its kKunde is not above 0.
            customerModel.Barrier = customer.kKunde > 0 && customer.IstGesperrt;
            // Taken only from the stored record. The XML has no counterpart here.
            customerModel.DeliveryInstruction = customer.cZusatz;
            return customerModel;
        }

        private CustomerAttr GetCustomerAttr(XElement customerAttr)
        {
            return new CustomerAttr
            {
                Key = (string)customerAttr.Element("cName"),
                Value = (string)customerAttr.Element("cWert")
            };
        }

        /// <summary>
        /// Repeats the lookup chain of GetCustomer on the same tkunde element. Each field takes the
        /// XML value when the update option is UpdateOrCreate or the customer was not loaded from
        /// the database; otherwise the stored value is used. Additive is taken from the stored
        /// record in both cases.
        /// </summary>
        private CustomerOrderBillingAddress GetBillingAddress(XElement customerElement)
        {
            var customer = _repository.FindCustomerByNumber((string)customerElement.Element("cKundenNr")) ?? _repository.FindCustomerById(customerElement.Attribute("kKunde").GetIntOrDefault()) ?? new cylatroKunde();

            return new CustomerOrderBillingAddress
            {
                FirstName = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cVorname") : customer.cVorname,
                LastName = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cNachname") : customer.cName,
                Company = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cFirma") : customer.cFirma,
                Street = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cStrasse") : customer.cStrasse,
                ZipCode = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cPLZ") : customer.cPLZ,
                City = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cOrt") : customer.cOrt,
                Phone = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cTel") : customer.cTel,
                Fax = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cFax") : customer.cFax,
                EMail = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cMail") : customer.cMail,
                Salutation = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cAnrede") : customer.cAnrede,
                ExtraAddressLine = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cAdressZusatz") : customer.cAdressZusatz,
                Mobile = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cMobil") : customer.cMobil,
                Title = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cTitel") : customer.cTitel,
                State = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? (string)customerElement.Element("cBundesland") : customer.cBundesland,
                CountryIso = _importOptions?.UpdateCustomer == CustomerUpdateType.UpdateOrCreate || !customer.FilledFromDB ? this.GetCountry((string)customerElement.Element("cLand"), _repository).cISO : customer.cISO,
                Additive = customer.cZusatz
            };
        }

        /// <summary>
        /// GetOrder passes tlieferadresse without a null check, so the element has to be present.
        /// All fields come from the XML with no stored fallback, and only the country is resolved
        /// to an ISO code.
        /// </summary>
        private CustomerOrderShippingAddress GetShippingAddress(XElement shippingAddress)
        {
            return new CustomerOrderShippingAddress
            {
                Salutation = (string)shippingAddress.Element("cAnrede"),
                FirstName = (string)shippingAddress.Element("cVorname"),
                LastName = (string)shippingAddress.Element("cNachname"),
                Title = (string)shippingAddress.Element("cTitel"),
                Company = (string)shippingAddress.Element("cFirma"),
                Street = (string)shippingAddress.Element("cStrasse"),
                ExtraAddressLine = (string)shippingAddress.Element("cAdressZusatz"),
                ZipCode = (string)shippingAddress.Element("cPLZ"),
                City = (string)shippingAddress.Element("cOrt"),
                State = (string)shippingAddress.Element("cBundesland"),
                CountryIso = this.GetCountry((string)shippingAddress.Element("cLand"), _repository).cISO,
                Phone = (string)shippingAddress.Element("cTel"),
                Mobile = (string)shippingAddress.Element("cMobil"),
                Fax = (string)shippingAddress.Element("cFax"),
                EMail = (string)shippingAddress.Element("cMail")
            };
        }

        /// <summary>
        /// The payment info block is optional. Without it the order's PaymentInfo is null.
        /// </summary>
        private PaymentInfo GetPaymentInfo(XElement paymentInfo)
        {
            if (paymentInfo == null)
            {
                return null;
            }

            return new PaymentInfo
            {
                BankName = (string)paymentInfo.Element("cBankName"),
                BankCode = (string)paymentInfo.Element("cBLZ"),
                AccountNumber = (string)paymentInfo.Element("cKontoNr"),
                CreditCardNumber = (string)paymentInfo.Element("cKartenNr"),
                CreditCardExpiration = (string)paymentInfo.Element("dGueltigkeit"),
                CreditCardVerificationNumber = (string)paymentInfo.Element("cCVV"),
                CreditCardType = (string)paymentInfo.Element("cKartenTyp"),
                AccountHolder = (string)paymentInfo.Element("cInhaber"),
                Iban = (string)paymentInfo.Element("cIBAN"),
                Bic = (string)paymentInfo.Element("cBIC"),
            };
        }

        /// <summary>
        /// Resolves the product by the kArtikel attribute, then by cArtNr, then by cBarcode. A
        /// result whose kArtikel is 0 counts as not found, so the next key is tried.
        /// </summary>
        private CustomerOrderItem GetOrderItem(XElement orderItem)
        {
            var positionType = Positionstyp.Freitext;
            var product = _repository.FindProductById(orderItem.Attribute("kArtikel").GetIntOrDefault());
            if (product == null || product.kArtikel == 0)
            {
                if (!string.IsNullOrEmpty((string)orderItem.Element("cArtNr")))
                {
                    product = _repository.FindProductByArtNr((string)orderItem.Element("cArtNr"));
                }
            }
            if (product == null || product.kArtikel == 0)
            {
                if (!string.IsNullOrEmpty((string)orderItem.Element("cBarcode")))
                {
                    product = _repository.FindProductByBarcode((string)orderItem.Element("cBarcode"));
                }
            }
            // The empty product keeps the code below free of null checks; its kArtikel of 0 marks
            // it as unresolved.
            if (product == null)
            {
                product = new jallaZa();
            }
            // An unknown or missing cPosTyp keeps Freitext. "standard" becomes Artikel only when a
            // product was resolved, otherwise it stays Freitext.
            switch ((string)orderItem.Element("cPosTyp"))
            {
                case "standard":
                    positionType = product.kArtikel == 0 ? Positionstyp.Freitext : Positionstyp.Artikel;
                    break;
                case "versandkosten":
                    positionType = Positionstyp.Versand;
                    break;
                case "kupon":
                    positionType = Positionstyp.Kupon;
                    break;
                case "gutschein":
                    positionType = Positionstyp.Gutschein;
                    break;
                case "zahlungsart":
                    positionType = Positionstyp.Zahlung;
                    break;
                case "versandzuschlag":
                    positionType = Positionstyp.Verpackung;
                    break;
                case "neukundenkupon":
                    positionType = Positionstyp.Neukundenkupon;
                    break;
                case "nachnahmegebuehr":
                    positionType = Positionstyp.Nachnahmegebuehr;
                    break;
            }

            // An unresolved product keeps the raw kArtikel attribute as ProductId, uses the XML
            // name as DefaultName, and gets a purchase price of 0. Price, Vat, Quantity and
            // Discount go through GetDecimal, so those elements are required. Variations receive
            // the resolved product id, which is 0 when no product was found.
            return new CustomerOrderItem
            {
                ProductId = product.kArtikel == 0 ? orderItem.Attribute("kArtikel").GetIntOrDefault() : product.kArtikel,
                Name = (string)orderItem.Element("cName"),
                DefaultName = product.kArtikel == 0 ? (string)orderItem.Element("cName") : product.cName,
                Sku = (string)orderItem.Element("cArtNr"),
                Unit = (string)orderItem.Element("cEinheit"),
                Price = GetDecimal(orderItem.Element("fPreisEinzelNetto")),
                Vat = GetDecimal(orderItem.Element("fMwSt")),
                Quantity = GetDecimal(orderItem.Element("fAnzahl")),
                PositionType = positionType,
                Discount = GetDecimal(orderItem.Element("fRabatt")),
                PurchasePriceNet = product.kArtikel == 0 ? 0 : (decimal)product.fEKNetto,
                ItemVariations = orderItem.Elements("twarenkorbposeigenschaft").Select(item => GetItemVariation(item, product.kArtikel)).ToList()
            };
        }

        private CustomerOrderItemVariation GetItemVariation(XElement orderItemConfiguration, int productId)
        {
            // A value that is not found is replaced by an empty cylatroEigenschaftwert. The
            // Eigenschaft access below is only guarded by FilledFromDB for the id, not for the
            // name fallback.
            var productVariationValue = _repository.FindProductVariationValue(
                orderItemConfiguration.Attribute("kEigenschaftWert").GetIntOrDefault(),
                orderItemConfiguration.Element("cArtNr").GetStringOrDefault(),
                orderItemConfiguration.Element("cBarcode").GetStringOrDefault(),
                orderItemConfiguration.Element("cEigenschaftName").GetStringOrDefault(),
                productId,
                (string)orderItemConfiguration.Element("cEigenschaftWertName")) ?? new cylatroEigenschaftwert();

            // ProductVariationId comes from the stored value's Eigenschaft when it was loaded from
            // the database, otherwise from the XML kEigenschaft. The value id and AdditionalWeight
            // always come from the found or empty record.
            return new CustomerOrderItemVariation
            {
                ProductVariationId = productVariationValue.FilledFromDB ? productVariationValue.Eigenschaft.kEigenschaft : orderItemConfiguration.Attribute("kEigenschaft").GetIntOrDefault(),
                ProductVariationValueId = productVariationValue.kEigenschaftWert,
                Sku = orderItemConfiguration.Element("cArtNr").GetStringOrDefault(productVariationValue.cArtNr),
                ProductVariationName = orderItemConfiguration.Element("cEigenschaftName").GetStringOrDefault(productVariationValue.Eigenschaft.cName),
                FreeField = (string)orderItemConfiguration.Element("cFreifeldWert"),
                Surcharge = orderItemConfiguration.Element("fAufpreis").GetDecimalOrDefault(),
                ValueName = orderItemConfiguration.Element("cEigenschaftWertName").GetStringOrDefault(productVariationValue.cName),
                AdditionalWeight = (decimal)productVariationValue.fGewichtDiff
            };
        }

        /// <summary>
        /// Text that fits none of the formats "dd.MM.yy", "dd.MM.yyyy" or "yyyy-MM-dd" returns
        /// defaultValue instead of throwing, as does a missing element. The null format provider
        /// means the current culture is used.
        /// </summary>
        private DateTime? GetDateOrDefault(XElement date, DateTime? defaultValue = null)
        {
            if (date != null && DateTime.TryParseExact(date.Value, new[] { "dd.MM.yy", "dd.MM.yyyy", "yyyy-MM-dd" }, null, DateTimeStyles.None, out var parsedDate))
            {
                return parsedDate;
            }

            return defaultValue;
        }

        /// <summary>
        /// The element must not be null. Commas become dots and the text is parsed with en-US
        /// rules, so "1,5" gives 1.5 and "19" gives 19. Text that does not parse throws
        /// FormatException.
        /// </summary>
        private decimal GetDecimal(XElement number)
        {
            return decimal.Parse(number.Value.Replace(',', '.'), new CultureInfo("en-US"));
        }
    }
}
