/*
 * Turns an XML order file into CustomerOrder objects. Import checks the document against an
 * embedded XSD and then against a nested set of structural rules, stores the repository, and maps
 * each child of the root through GetOrder. GetOrder reads order-level attributes and elements and
 * hands items, payments, customer, addresses and payment info to helper methods; items in turn
 * build their variations and goods issues. Every product, customer, country, shipping method,
 * option and language-name lookup goes through the repository held in _repository, so Import must
 * set it before any mapping runs. Addresses resolve their country through GetCountry, which tries
 * the country name, then the ISO code, then the company's own country, and throws when none of
 * these resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;
using melveFen.Classes.Auftragsimport.Exceptions;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using mellaRel.Properties;

namespace melveFen.Classes.Auftragsimport.XmlImporter
{
    /// <summary>
    /// Implements IXMLOrderImport for the external XML format and keeps the repository from the
    /// most recent Import call in a field that every helper reads.
    /// </summary>
    internal class XmlExternOrderImport : IXMLOrderImport
    {
        /// <summary>
        /// Value of cType that yields a regular order; it is also used when cType is missing or
        /// holds any other value.
        /// </summary>
        private const string TypAuftrag = "B";

        /// <summary>
        /// Value of cType that makes GetOrder set the Angebot order type instead of Auftrag.
        /// </summary>
        private const string TypAngebot = "A";

        /// <summary>
        /// Assigned by Import only after both validation stages pass, so a rejected document leaves
        /// the previously stored repository in place.
        /// </summary>
        private AuftragsimportRepository _repository;

        /// <summary>
        /// XSD text taken from the application resources; Import validates against it before the
        /// structural rules are checked.
        /// </summary>
        public string XsdString
        {
            get
            {
                return Resources.ExternDllXsd;
            }
        }

        public List<CustomerOrder> Import(XDocument document, ImportOptions importOptions, AuftragsimportRepository repository)
        {
            XmlSchemaValidationException schemaException;
            // The schema check runs first, and any violation is wrapped in ValidateException so
            // that callers see one exception type for both validation stages.
            if (!XmlValidator.TryValidate(document, XsdString, out schemaException))
            {
                throw new ValidateException(schemaException);
            }
            Exception exception;
            // These are structural rules checked on top of the XSD: the root tBestellungen holds
            // tBestellung children, and each of those is checked for tlieferadresse and
            // tbestellpos. The options are built leaf-first because each parent option takes its
            // children's array in its constructor.
            ValidationOption validationOption = new ValidationOption("tlieferadresse", 1, 1);
            ValidationOption validationOption2 = new ValidationOption("tbestellpos", 1, -1);
            ValidationOption[] validationOptions = new ValidationOption[2] { validationOption, validationOption2 };
            ValidationOption validationOption3 = new ValidationOption("tBestellung", 1, -1, validationOptions);
            ValidationOption[] validationOptions2 = new ValidationOption[1] { validationOption3 };
            ValidationOption validationOption4 = new ValidationOption("tBestellungen", 1, 1, validationOptions2);
            if (!XmlValidator.TryValidate(document.Root, validationOption4, out exception))
            {
                throw new ValidateException(exception);
            }
            _repository = repository;
            XElement root = document.Root;
            // Maps every direct child of the root with GetOrder; if Root is null the result is
            // null rather than an empty list.
            return root?.Elements().Select(GetOrder).ToList();
        }

        private CustomerOrder GetOrder(XElement bestellung)
        {
            // kFirma is read from an attribute, not an element; when it is missing the company is
            // 0, and GetCountry later uses that value for its company fallback.
            int companyId = bestellung.Attribute("kFirma").GetIntOrDefault(0);
            int platform = bestellung.Element("nPlatform").GetIntOrDefault(0);
            // A missing or zero nPlatform is replaced with 5 before it is cast to the platform
            // enum.
            if (platform == 0)
            {
                platform = 5;
            }
            // Any cType other than the two known codes, for example "X", is treated as an order,
            // and so is a missing cType.
            string orderType = bestellung.Element("cType").GetStringOrDefault(TypAuftrag);
            if (orderType != TypAuftrag && orderType != TypAngebot)
            {
                orderType = TypAuftrag;
            }
            // Flags are attributes read as integers, and only exactly 1 counts as true, so
            // nRechnungDrucken="2" gives false. Explicit casts follow the XElement conversion
            // rules: string casts give null for a missing element, while the int and DateTime
            // casts on kSprache and dErstellt throw. PaymentInfo is only mapped when tzahlungsinfo
            // exists and is not IsEmpty, so <tzahlungsinfo/> gives null. DeliveryId becomes 0 when
            // the repository does not know the shipping method id.
            return new CustomerOrder
            {
                OrderItems = (from orderItem in bestellung.Elements("tbestellpos")
                              select GetOrderItem(orderItem)).ToList(),
                Payments = (from payment in bestellung.Elements("tzahlung")
                            select GetPayment(payment, bestellung)).ToList(),
                Customer = GetCustomer(bestellung.Attribute("tKunde_kKunde").GetIntOrDefault(0)),
                ShippingAddress = GetShippingAddress(bestellung.Element("tlieferadresse"), companyId),
                BillingAddress = GetBillingAddress(bestellung.Element("trechnungsadresse"), bestellung.Element("tlieferadresse"), companyId),
                PaymentInfo = ((!(bestellung.Element("tzahlungsinfo")?.IsEmpty ?? true)) ? GetCustomerPaymentInfo(bestellung.Element("tzahlungsinfo")) : null),
                CompanyId = companyId,
                CreateDeliveryNote = bestellung.Attribute("nLieferscheinErstellen").GetIntOrDefault(0) == 1,
                PrintDeliveryNote = bestellung.Attribute("nLieferscheinDrucken").GetIntOrDefault(0) == 1,
                DeliveryNoteForm = bestellung.Attribute("kLieferscheinFormular").GetIntOrDefault(0),
                CreateBill = bestellung.Attribute("nRechnungErstellen").GetIntOrDefault(0) == 1,
                PrintBill = bestellung.Attribute("nRechnungDrucken").GetIntOrDefault(0) == 1,
                BillForm = bestellung.Attribute("kRechnungsFormular").GetIntOrDefault(0),
                PrintOrder = bestellung.Attribute("nAuftragDrucken").GetIntOrDefault(0) == 1,
                OrderForm = bestellung.Attribute("kAuftragsFormular").GetIntOrDefault(0),
                LanguageId = (int)bestellung.Element("kSprache"),
                CurrencyIso = (string)bestellung.Element("cWaehrung"),
                OrderNumber = (string)bestellung.Element("cBestellNr"),
                ExternalOrderNumber = (string)bestellung.Element("cInetBestellNr"),
                DeliveryId = _repository.FindShippingMethodById(bestellung.Element("tVersandArt_kVersandArt").GetIntOrDefault(0))?.kVersandArt ?? 0,
                DeliveryDate = bestellung.Element("dLieferdatum").GetDateOrDefault(),
                Note = (string)bestellung.Element("cAnmerkung"),
                CreationDate = (DateTime)bestellung.Element("dErstellt"),
                DescriptionType = bestellung.Element("cBeschreibung").GetDescriptionTypeOrDefault(_repository.FindOptionByKey(cylatroOptionsList.Keys.Instance_DescriptionPrefix)?.cValue),
                PaymentModuleId = bestellung.Element("kZahlungsArt").GetIntOrDefault(0),
                Payment = bestellung.Element("nZahlungsziel").GetIntOrDefault(0),
                UserId = BenutzerManager.Current.kAngemeldeterBenutzer,
                Plattform = (cylatroPlattform.PlattformTyp)platform,
                BillNumber = (string)bestellung.Attribute("cRechnungsNummer"),
                Typ = ((orderType == TypAngebot) ? CYLATRO.Data.Contracts.TransferObjects.Verkauf.Auftragstyp.Angebot : CYLATRO.Data.Contracts.TransferObjects.Verkauf.Auftragstyp.Auftrag),
                IsReverseCharge = bestellung.Attribute("nIsReverseCharge").GetBoolOrDefault()
            };
        }

        /// <summary>
        /// Loads the customer by id. A missing record, or a record with kKunde 0, yields a Customer
        /// with only Id set to 0 and every other field left at its default.
        /// </summary>
        private Customer GetCustomer(int customerId)
        {
            cylatroKunde kunde = _repository.FindCustomerById(customerId);
            if (kunde == null || kunde.kKunde == 0)
            {
                return new Customer
                {
                    Id = 0
                };
            }
            Customer customer = new Customer
            {
                Id = kunde.kKunde,
                CustomerCategoryId = kunde.kKundenKategorie,
                CustomerGroupId = kunde.kKundenGruppe,
                LanguageId = kunde.kSprache,
                CustomerNumber = kunde.cKundenNr,
                Salutation = kunde.cAnrede,
                Title = kunde.cTitel,
                FirstName = kunde.cVorname,
                LastName = kunde.cName,
                Company = kunde.cFirma,
                Street = kunde.cStrasse,
                ExtraAddressLine = kunde.cAdressZusatz,
                ZipCode = kunde.cPLZ,
                City = kunde.cOrt,
                State = kunde.cBundesland,
                CountryIso = kunde.cISO,
                Phone = kunde.cTel,
                Mobile = kunde.cMobil,
                Fax = kunde.cFax,
                EMail = kunde.cEMail,
                VatNumber = kunde.cUSTID,
                WebsiteUrl = kunde.cWWW,
                Newsletter = kunde.IstNewsletterAktiv
            };
            DateTime value;
            // The birthday is stored as text on the customer record; text that is empty or cannot
            // be parsed gives a null Birthday instead of an error.
            DateTime? birthday = (DateTime.TryParse(kunde.cGeburtstag, out value) ? new DateTime?(value) : null);
            customer.Birthday = birthday;
            customer.Discount = (decimal)kunde.fRabatt;
            customer.Origin = kunde.cHerkunft;
            customer.CreationDate = new DateTime?(kunde.dErstellt);
            // Each custom field becomes a key/value pair through GetCustomerAttr, which costs one
            // repository lookup per field.
            customer.Attributes = kunde.EigeneFelder.Select(GetCustomerAttr).ToList();
            customer.CashCustomer = kunde.IstKassenkunde;
            customer.Barrier = kunde.IstGesperrt;
            customer.DeliveryInstruction = kunde.cZusatz;
            return customer;
        }

        /// <summary>
        /// Turns a typed custom field into text by reading the value slot that matches its declared
        /// data type. Dates, decimals and ints are converted with ToString under the current
        /// culture, and every other type reads the varchar slot. The key is the attribute's
        /// language name, or an empty string when no name is found.
        /// </summary>
        private CustomerAttr GetCustomerAttr(cylatroKundeeigenesfeld attribute)
        {
            string value;
            switch (attribute.Attribut.FeldTyp.nDatenTyp)
            {
                case cylatroFeldtypBase.FeldDatenTyp.Datum:
                    value = attribute.dWertDateTime.ToString();
                    break;
                case cylatroFeldtypBase.FeldDatenTyp.Decimal:
                    value = attribute.fWertDecimal.ToString();
                    break;
                case cylatroFeldtypBase.FeldDatenTyp.Int:
                    value = attribute.nWertInt.ToString();
                    break;
                default:
                    value = attribute.cWertVarchar;
                    break;
            }
            return new CustomerAttr
            {
                Key = _repository.FindAttributeLanguageById(attribute.kAttribut)?.cName ?? string.Empty,
                Value = value
            };
        }

        /// <summary>
        /// Builds one payment from a tzahlung element. fBetrag, nAnzahlung and kZahlungsart use
        /// explicit casts that throw when the element is missing, while the string fields simply
        /// become null; nAnzahlung counts as a deposit only when it is exactly 1.
        /// </summary>
        private CustomerOrderPayment GetPayment(XElement payment, XElement order)
        {
            CustomerOrderPayment customerOrderPayment = new CustomerOrderPayment
            {
                Amount = (decimal)payment.Element("fBetrag"),
                IsDeposit = ((int)payment.Element("nAnzahlung") == 1),
                PaymentMethodId = (int)payment.Element("kZahlungsart"),
                PaymentName = (string)payment.Element("cZahlungsArtName"),
                ExternalTransactionId = (string)payment.Element("cExternalTransactionId")
            };
            // An empty or missing cHinweis is replaced with the fixed note "XML-Import".
            customerOrderPayment.Note = (string.IsNullOrEmpty((string)payment.Element("cHinweis")) ? "XML-Import" : ((string)payment.Element("cHinweis")));
            // A missing nZahlungstyp gives 0, which is cast directly to the payment type enum.
            customerOrderPayment.PaymentType = (cylatroZahlungBase.Zahlungstyp)payment.Element("nZahlungstyp").GetIntOrDefault(0);
            // The payment date comes from the parent order's dErstellt, not from the payment
            // element; when that cannot be read, the current local time is used instead.
            DateTime? creationDate = order.Element("dErstellt").GetDateOrDefault();
            customerOrderPayment.Date = (creationDate.HasValue ? creationDate.GetValueOrDefault() : DateTime.Now);
            return customerOrderPayment;
        }

        /// <summary>
        /// Maps the delivery address. LastName prefers cNachname and falls back to cName. The
        /// country ISO comes from GetCountry, so a country that cannot be resolved throws here and
        /// stops the whole import.
        /// </summary>
        private CustomerOrderShippingAddress GetShippingAddress(XElement shippingAddress, int companyId)
        {
            return new CustomerOrderShippingAddress
            {
                Salutation = (string)shippingAddress.Element("cAnrede"),
                FirstName = (string)shippingAddress.Element("cVorname"),
                LastName = shippingAddress.Element("cNachname").GetStringOrDefault(shippingAddress.Element("cName").GetStringOrDefault()),
                Title = (string)shippingAddress.Element("cTitel"),
                Company = (string)shippingAddress.Element("cFirma"),
                Street = (string)shippingAddress.Element("cStrasse"),
                ExtraAddressLine = (string)shippingAddress.Element("cAdressZusatz"),
                ZipCode = (string)shippingAddress.Element("cPLZ"),
                City = (string)shippingAddress.Element("cOrt"),
                State = (string)shippingAddress.Element("cBundesland"),
                CountryIso = GetCountry(shippingAddress.Element("cLand"), shippingAddress.Element("cISO"), companyId).cISO,
                Phone = (string)shippingAddress.Element("cTel"),
                Mobile = (string)shippingAddress.Element("cMobil"),
                Fax = (string)shippingAddress.Element("cFax"),
                EMail = (string)shippingAddress.Element("cMail"),
                DeliveryInstruction = shippingAddress.Element("cZusatz").GetStringOrDefault(),
                PostId = shippingAddress.Element("cPostID").GetStringOrDefault()
            };
        }

        /// <summary>
        /// Each field reads the billing element when it exists and the delivery element otherwise,
        /// so an order without trechnungsadresse is billed to its delivery address. The choice is
        /// made per element, not per field: a billing element with an empty cOrt does not take the
        /// delivery city. cZusatz goes into Additive here, but into DeliveryInstruction on the
        /// shipping address.
        /// </summary>
        private CustomerOrderBillingAddress GetBillingAddress(XElement billingAddress, XElement shippingAddress, int companyId)
        {
            return new CustomerOrderBillingAddress
            {
                Salutation = ((billingAddress == null) ? ((string)shippingAddress.Element("cAnrede")) : ((string)billingAddress.Element("cAnrede"))),
                FirstName = ((billingAddress == null) ? ((string)shippingAddress.Element("cVorname")) : ((string)billingAddress.Element("cVorname"))),
                LastName = ((billingAddress == null) ? shippingAddress.Element("cNachname").GetStringOrDefault(shippingAddress.Element("cName").GetStringOrDefault()) : billingAddress.Element("cNachname").GetStringOrDefault(billingAddress.Element("cName").GetStringOrDefault())),
                Title = ((billingAddress == null) ? ((string)shippingAddress.Element("cTitel")) : ((string)billingAddress.Element("cTitel"))),
                Company = ((billingAddress == null) ? ((string)shippingAddress.Element("cFirma")) : ((string)billingAddress.Element("cFirma"))),
                Street = ((billingAddress == null) ? ((string)shippingAddress.Element("cStrasse")) : ((string)billingAddress.Element("cStrasse"))),
                ExtraAddressLine = ((billingAddress == null) ? ((string)shippingAddress.Element("cAdressZusatz")) : ((string)billingAddress.Element("cAdressZusatz"))),
                ZipCode = ((billingAddress == null) ? ((string)shippingAddress.Element("cPLZ")) : ((string)billingAddress.Element("cPLZ"))),
                City = ((billingAddress == null) ? ((string)shippingAddress.Element("cOrt")) : ((string)billingAddress.Element("cOrt"))),
                State = ((billingAddress == null) ? ((string)shippingAddress.Element("cBundesland")) : ((string)billingAddress.Element("cBundesland"))),
                CountryIso = ((billingAddress == null) ? GetCountry(shippingAddress.Element("cLand"), shippingAddress.Element("cISO"), companyId).cISO : GetCountry(billingAddress.Element("cLand"), billingAddress.Element("cISO"), companyId).cISO),
                Phone = ((billingAddress == null) ? ((string)shippingAddress.Element("cTel")) : ((string)billingAddress.Element("cTel"))),
                Mobile = ((billingAddress == null) ? ((string)shippingAddress.Element("cMobil")) : ((string)billingAddress.Element("cMobil"))),
                Fax = ((billingAddress == null) ? ((string)shippingAddress.Element("cFax")) : ((string)billingAddress.Element("cFax"))),
                EMail = ((billingAddress == null) ? ((string)shippingAddress.Element("cMail")) : ((string)billingAddress.Element("cMail"))),
                Additive = ((billingAddress == null) ? shippingAddress.Element("cZusatz").GetStringOrDefault() : billingAddress.Element("cZusatz").GetStringOrDefault()),
                PostId = ((billingAddress == null) ? shippingAddress.Element("cPostID").GetStringOrDefault() : billingAddress.Element("cPostID").GetStringOrDefault())
            };
        }

        /// <summary>
        /// Copies bank and card fields as plain strings; any missing child becomes null.
        /// </summary>
        private PaymentInfo GetCustomerPaymentInfo(XElement paymentInfo)
        {
            return new PaymentInfo
            {
                BankName = (string)paymentInfo.Element("cBankName"),
                Iban = (string)paymentInfo.Element("cIBAN"),
                Bic = (string)paymentInfo.Element("cBIC"),
                AccountHolder = (string)paymentInfo.Element("cInhaber"),
                AccountNumber = (string)paymentInfo.Element("cKontoNr"),
                BankCode = (string)paymentInfo.Element("cBLZ"),
                CreditCardExpiration = (string)paymentInfo.Element("cGueltigkeit"),
                CreditCardNumber = (string)paymentInfo.Element("cKartenNr"),
                CreditCardType = (string)paymentInfo.Element("cKartenTyp"),
                CreditCardVerificationNumber = (string)paymentInfo.Element("cCVV")
            };
        }

        /// <summary>
        /// An unknown product id does not fail the item. The raw id from the XML is kept as
        /// ProductId, the name from the file is used as DefaultName, and a product line
        /// (Artikel) is turned into a free-text line (Freitext). Other line types
        /// keep their type.
        /// </summary>
        private CustomerOrderItem GetOrderItem(XElement orderItem)
        {
            // A missing tArtikel_kArtikel reads as 0 and goes through the same lookup. The checks
            // below treat kArtikel 0 as the not-found marker.
            jallaZa artikel = _repository.FindProductById(orderItem.Element("tArtikel_kArtikel").GetIntOrDefault(0)) ?? new jallaZa();
            // nType is cast numerically to the position type enum; a missing nType throws.
            CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp positionstyp = (CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp)(int)orderItem.Element("nType");
            int productId = ((artikel.kArtikel == 0) ? orderItem.Element("tArtikel_kArtikel").GetIntOrDefault(0) : artikel.kArtikel);
            // The total prices stay null when their elements are absent, so consumers can tell a
            // missing total from a zero one. The explicit casts on fVKNetto, fMwSt, nAnzahl and
            // fRabatt throw when those elements are missing. Variations are looked up with the
            // resolved productId, so an unknown product's raw id is still used for the free-text
            // variation query. Every \n in cHinweis is replaced with Environment.NewLine.
            return new CustomerOrderItem
            {
                ProductId = productId,
                Name = (string)orderItem.Element("cString"),
                DefaultName = ((artikel.kArtikel == 0) ? ((string)orderItem.Element("cString")) : artikel.cName),
                Sku = (string)orderItem.Element("cArtNr"),
                Price = (decimal)orderItem.Element("fVKNetto"),
                TotalPriceGross = ((orderItem.Element("fVKBruttoGesamt") != null) ? ((decimal?)orderItem.Element("fVKBruttoGesamt")) : ((decimal?)null)),
                TotalPriceNet = ((orderItem.Element("fVKNettoGesamt") != null) ? ((decimal?)orderItem.Element("fVKNettoGesamt")) : ((decimal?)null)),
                Vat = (decimal)orderItem.Element("fMwSt"),
                Quantity = (decimal)orderItem.Element("nAnzahl"),
                PositionType = (((artikel.kArtikel == 0 && positionstyp == CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Artikel)) ? CYLATRO.Data.Contracts.TransferObjects.Verkauf.Positionstyp.Freitext : positionstyp),
                Discount = (decimal)orderItem.Element("fRabatt"),
                PurchasePriceNet = orderItem.Element("fEKNetto").GetDecimalOrDefault(decimal.Zero),
                ItemVariations = GetItemVariations(orderItem.Elements("tbestelleigenschaft"), productId),
                GoodsIssues = (from goodsIssue in orderItem.Elements("twarenlagerausgang")
                               select GetGoodsIssue(goodsIssue)).ToList(),
                Unit = orderItem.Element("cEinheit").GetStringOrDefault(),
                Note = orderItem.Element("cHinweis").GetStringOrDefault().Replace("\n", Environment.NewLine)
            };
        }

        /// <summary>
        /// Builds the variation list in two passes. The first adds one empty placeholder for each
        /// free-text variation defined on the product; the second adds one entry for each
        /// tbestelleigenschaft whose kEigenschaftWert the repository knows. The two passes are not
        /// matched against each other.
        /// </summary>
        private List<CustomerOrderItemVariation> GetItemVariations(IEnumerable<XElement> orderItemConfigurations, int productId)
        {
            List<CustomerOrderItemVariation> list = new List<CustomerOrderItemVariation>();
            foreach (cylatroEigenschaft item in _repository.FindProductFreeTextVariationsByProductId(productId))
            {
                CustomerOrderItemVariation customerOrderItemVariation = new CustomerOrderItemVariation
                {
                    ProductVariationValueId = 0,
                    FreeField = string.Empty,
                    ProductVariationName = _repository.FindProductVariationLanguageById(item.kEigenschaft)?.cName ?? string.Empty,
                    ProductVariationId = item.kEigenschaft,
                    ValueName = string.Empty,
                    Surcharge = decimal.Zero
                };
                list.Add(customerOrderItemVariation);
            }
            foreach (XElement orderItemConfiguration in orderItemConfigurations)
            {
                // A missing kEigenschaftWert reads as 0. Any value id the repository does not
                // return is skipped without an error.
                cylatroEigenschaftwert eigenschaftwert = _repository.FindProductVariationValueById(orderItemConfiguration.Element("kEigenschaftWert").GetIntOrDefault(0));
                if (!(eigenschaftwert == null))
                {
                    // Names come from the repository's language records and default to an empty
                    // string. The value name is used both as FreeField and as ValueName, and the
                    // surcharge and weight come from the stored value, not from the XML.
                    cylatroEigenschaft eigenschaft = _repository.FindProductVariationById(eigenschaftwert.kEigenschaft);
                    string valueName = _repository.FindProductVariationValueLanguageById(eigenschaftwert.kEigenschaftWert)?.cName ?? string.Empty;
                    CustomerOrderItemVariation customerOrderItemVariation2 = new CustomerOrderItemVariation
                    {
                        ProductVariationValueId = eigenschaftwert.kEigenschaftWert,
                        FreeField = valueName,
                        ProductVariationName = _repository.FindProductVariationLanguageById(eigenschaft.kEigenschaft)?.cName ?? string.Empty,
                        ProductVariationId = eigenschaft.kEigenschaft,
                        ValueName = valueName,
                        Surcharge = (decimal)eigenschaftwert.fAufpreisNetto,
                        AdditionalWeight = (decimal)eigenschaftwert.fGewichtDiff
                    };
                    list.Add(customerOrderItemVariation2);
                }
            }
            return list;
        }

        /// <summary>
        /// Every field of a goods issue is optional: integer ids default to 0 and the quantity
        /// defaults to zero.
        /// </summary>
        private CustomerOrderGoodsIssue GetGoodsIssue(XElement goodsIssue)
        {
            return new CustomerOrderGoodsIssue
            {
                ProductId = goodsIssue.Element("kArtikel").GetIntOrDefault(0),
                GoodsReceipt = goodsIssue.Element("kWarenLagerEingang").GetIntOrDefault(0),
                WarehouseSpace = goodsIssue.Element("kWarenLagerPlatz").GetIntOrDefault(0),
                Number = goodsIssue.Element("fAnzahl").GetDecimalOrDefault(decimal.Zero),
                StockItem = goodsIssue.Element("kLagerArtikel").GetIntOrDefault(0)
            };
        }

        /// <summary>
        /// Resolves a country in up to three steps: first by the name in cLand, then by the cISO
        /// code when the name gave no country with FilledFromDB set, and finally by the ISO code of
        /// the company matching companyId. For example, cLand "Nowhere" with no cISO returns the
        /// country of company 3 when companyId is 3 and that company's code resolves.
        /// </summary>
        private cylatroLand GetCountry(XElement countryElement, XElement iso, int companyId)
        {
            // When both elements are absent it throws at once; the company fallback below only
            // runs when at least one of the two elements exists.
            if (countryElement == null && iso == null)
            {
                throw new CountryNotFoundException("Kein gültiges Land angegeben.");
            }
            cylatroLand land = null;
            cylatroFirma firma = null;
            // An empty element such as <cLand/> is skipped, so the lookup falls through to the ISO
            // code or the company.
            if (countryElement != null && !countryElement.IsEmpty)
            {
                land = _repository.FindCountryByName(countryElement.Value);
            }
            if (iso != null && !iso.IsEmpty && (land == null || !land.FilledFromDB))
            {
                land = _repository.FindCountryByIso(iso.Value);
            }
            if (land == null || !land.FilledFromDB)
            {
                // Takes the first company that matches companyId; when none matches, it throws the
                // same CountryNotFoundException as the missing-element case.
                firma = cylatroFirmaList.FindByFirma(companyId).FirstOrDefault();
                if (firma == null)
                {
                    throw new CountryNotFoundException("Kein gültiges Land angegeben.");
                }
                land = _repository.FindCountryByIso(firma.cLandISO);
            }
            // Reached only when the company's own country code does not resolve to a stored
            // country; the exception carries that code.
            if (land == null || !land.FilledFromDB)
            {
                string isoCode = firma?.cLandISO ?? string.Empty;
                throw new CountryIsoNotFoundException(isoCode);
            }
            return land;
        }
    }
}
