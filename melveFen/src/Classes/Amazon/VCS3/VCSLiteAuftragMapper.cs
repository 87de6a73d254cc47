/*
 * Builds a read-only, externally invoiced customer order from one Amazon VCS invoice record by
 * merging it with the order already stored for the same Amazon order id. GetAuftragFromVCSDaten is
 * the entry point: it loads the stored order and derives the customer, tax flag, addresses, a
 * single payment and the items. It then picks a ship-from currency and, where needed, an
 * overriding exchange factor. The address and customer helpers prefer non-empty invoice values and
 * otherwise copy from the stored records. SaveZuordnung links a VCS message to an Amazon order
 * position and skips pairs that are already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.Amazon;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using lanvaFen.Linq;

namespace melveFen.Classes.Amazon.VCS3
{
    using Auftragsimport.Models;
    using CYLATRO.Database.Entities.Amazon;
    using static prireTec.BenutzerManager;

    /// <summary>
    /// Mapping
    /// </summary>
    internal class VCSLiteAuftragMapper : VCSAuftragMapperBase, IVCSAuftragMapper
    {
        /// <summary>
        /// Supplies kUser for the order lookup and kFirma for the company, tax and order records.
        /// </summary>
        private readonly miroDex m_user;
        /// <summary>
        /// Used to load the company, the fallback country and the currency record.
        /// </summary>
        private readonly Auftragsimport.AuftragsimportRepository auftragsRepository;

        /// <summary>
        /// Generiert Objekte für die VCSAuftrag
        /// </summary>
        /// <param name="invoiceData"></param>
        /// <returns></returns>
        public CustomerOrder GetAuftragFromVCSDaten(VCSSplitData invoiceData)
        {
            // Stays null only until the stored order is found, because the else branch throws
            // instead of returning.
            CustomerOrder auftrag = null;
            // The invoice is matched to an existing order by Amazon order id and user; every later
            // step copies fields from this stored order.
            var kundenauftrag = cylatroBestellungList.FindByAmazonOrderData(invoiceData.OrderID, m_user.kUser, Connection);
            // A missing order, or one with a non-positive key, ends the import with an exception
            // rather than creating a new order.
            if (kundenauftrag != null && kundenauftrag.kBestellung > 0)
            {
                var firma = auftragsRepository.FindCompanyById(m_user.kFirma);
                // A blank or whitespace-only invoice ship-from country falls back to the company's
                // own country ISO.
                var shipFromCountry = string.IsNullOrWhiteSpace(invoiceData.ShipFromCountry) ? firma.cLandISO : invoiceData.ShipFromCountry;
                // This call also writes the buyer VAT id onto the stored customer record, so it
                // has a side effect before the order exists.
                var kunde = GetCustomerFromOrder(kundenauftrag, invoiceData.BuyerTaxRegistration);
                // The tax flag depends on company, customer, ship-from and ship-to countries, and
                // it feeds both IsUStFrei and the IsIGLX check below.
                var ustData = Steuer.GetSteuerkennzeichen(m_user.kFirma, kunde.Id, shipFromCountry, invoiceData.ShipToCountry);

                // Filled through the out parameter of GetItemsFromVCSData. Object initializer
                // assignments run in written order, so OrderItems must stay before
                // ExternalOrderNumber or this would still be null.
                string invoiceId = null;

                // IsIGLX needs every condition to hold. For example, buyer id " FR123 " trims to
                // "FR123", which does not start with "AT", and if all positions have TaxRate 0 the
                // result is true. A buyer id of "ATU1", or any position with TaxRate 0.19, gives
                // false.
                auftrag = new CustomerOrder
                {
                    Type = CustomerOrder.OrderTypes.Customer,
                    IsReadOnly = true,
                    OrderNumber = invoiceData.OrderID,
                    BillNumber = invoiceData.VATInvoiceNumber,
                    CompanyId = m_user.kFirma,
                    CreationDate = invoiceData.OrderDate,
                    Note = kundenauftrag.cAnmerkung,
                    Payment = kundenauftrag.nZahlungsziel,
                    DeliveryId = kundenauftrag.tVersandArt_kVersandArt,
                    ShippingInfo = kundenauftrag.cVersandInfo,
                    ShippingDate = invoiceData.ShipmentDate,
                    DescriptionType = kundenauftrag.cBeschreibung,
                    CurrencyIso = invoiceData.Currency,
                    Factor = (decimal)kundenauftrag.fFaktor,
                    Plattform = (cylatroPlattform.PlattformTyp)kundenauftrag.nPlatform,
                    LanguageId = kundenauftrag.kSprache,
                    PaymentModuleId = kundenauftrag.kZahlungsArt,
                    Pui = kundenauftrag.cPUIZahlungsdaten,
                    Priority = kundenauftrag.nPrio,
                    Customer = kunde,
                    ShippingAddress = GetShippingAddressFromVCSData(invoiceData, kundenauftrag.Lieferadresse),
                    BillingAddress = GetBillingAddressFromVCSData(invoiceData, kundenauftrag.RechnungsAdresse),
                    Payments = getZahlungenFromVCSData(invoiceData, kundenauftrag.kZahlungsArt),
                    OrderItems = GetItemsFromVCSData(invoiceData, out invoiceId),
                    ExternalOrderNumber = invoiceId,
                    BillCreationDate = invoiceData.ShipmentDate > DateTime.MinValue ? invoiceData.ShipmentDate : DateTime.Now,
                    IsExternalInvoice = true,
                    SalesTaxIdentificationNumber = invoiceData.SellerTaxRegistration,
                    DeliveryDate = invoiceData.OrderDate,
                    ShippingCountryIso = shipFromCountry,
                    IsUStFrei = ustData,
                    IsIGLX = (ustData != cylatroBestellungBase.UStFreiTypes.Oesterreich) &&
                             !String.IsNullOrEmpty(invoiceData.BuyerTaxRegistration) &&
                             invoiceData.BuyerTaxRegistration.Trim().Length > 1 &&
                             invoiceData.BuyerTaxRegistration.Trim().Substring(0, 2) !="AT" &&
                             invoiceData.Positionen.All(item => Math.Abs(item.TaxRate) < 0.01)
                };

                // The lookup uses the invoice's raw ship-from country, not the fallback value
                // computed above. When it finds no country, the company country's currency is used
                // instead.
                var shipFromCountryEntity = cylatroLandList.FindByISO(invoiceData.ShipFromCountry).FirstOrDefault();
                var shipFromCountryCurrency = shipFromCountryEntity != null
                    ? shipFromCountryEntity.cWaehrung
                    : auftragsRepository.FindCountryByIso(firma.cLandISO).cWaehrung;

                // The currency is set on the order first because the factor lookups below read it
                // back from auftrag.
                auftrag.ShipFromCountryCurrency = shipFromCountryCurrency;
                // Null means the standard factor applies; a value is set only when another rate
                // differs from the currency's own factor by more than 0.01.
                auftrag.ShipFromCurrencyFactor = null;

                // When no currency record exists, both override checks are skipped and the factor
                // stays null.
                var shipFromCurrency = auftragsRepository.FindCurrencyByIso(auftrag.ShipFromCountryCurrency);
                if (shipFromCurrency != null)
                {
                    // Ist die Invoice mit einem abweichenden Faktor Abgerechnet worden, verwende diesen.
                    if (invoiceData.InvoiceLevelExchangeRate > 0 && Math.Abs(invoiceData.InvoiceLevelExchangeRate - shipFromCurrency.fFaktor) > 0.01)
                    {
                        // For example, an invoice rate of 1.17 against a stored factor of 1.15
                        // differs by 0.02, so 1.17 is used. A rate of 1.155 differs by only 0.005
                        // and falls through to the mapping lookup instead.
                        auftrag.ShipFromCurrencyFactor = invoiceData.InvoiceLevelExchangeRate;
                    }
                    else
                    {
                        // Kundenspeizifischen Wechselkurs suchen
                        cylatroWaehrung foundShipFromCurrency =
                            cylatroWaehrungList.FindByEAMapping(auftrag.ShipFromCountryCurrency).FirstOrDefault();

                        // The mapped rate wins only if it exists and differs from the standard
                        // factor by more than 0.01; otherwise the factor stays null.
                        if (foundShipFromCurrency != null &&
                            Math.Abs(foundShipFromCurrency.fFaktor - shipFromCurrency.fFaktor) > 0.01)
                        {
                            auftrag.ShipFromCurrencyFactor = foundShipFromCurrency.fFaktor;
                        }
                    }
                }
            }
            else
            {
                // The message includes the Amazon order id so the failing invoice can be traced.
                throw new Exception("Auftragsdatensätze konnten nicht ermittelt werden (für VCS Invoice) - OrderId=" + invoiceData.OrderID + "!");
            }

            return auftrag;
        }

        /// <summary>
        /// Generiert Objekt für Auftragszahlung aus Invoicedaten
        /// </summary>
        /// <param name="invoiceData"></param>
        /// <param name="paymentMethodId"></param>
        /// <returns></returns>
        private List<CustomerOrderPayment> getZahlungenFromVCSData(VCSSplitData invoiceData, int paymentMethodId)
        {
            // Always holds exactly one payment entry, covering the full gross total of the
            // invoice.
            var result = new List<CustomerOrderPayment>();

            // The amount is the sum of gross prices over five position types: Artikel, NVArtikel,
            // VersandKosten, Kupon and Neukundenbonus. Positions of other types add nothing. With
            // 50.00 of articles, 4.90 of shipping and a -5.00 coupon, the amount would be 49.90 if
            // GetPriceForTypeAndVat returns those signed values.
            result.Add(new CustomerOrderPayment
            {
                Note = "Import from Amazon, via EasyVCS",
                UserId = Current.kAngemeldeterBenutzer,
                PaymentType = cylatroZahlungBase.Zahlungstyp.Ueberweisung,
                PaymentMethodId = paymentMethodId,
                Amount = (decimal)(invoiceData.Positionen.Sum(item => item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.Artikel, VatType.Gross)) +
                                   invoiceData.Positionen.Sum(item => item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.NVArtikel, VatType.Gross)) +
                                   invoiceData.Positionen.Sum(item => item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.VersandKosten, VatType.Gross)) +
                                   invoiceData.Positionen.Sum(item => item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.Kupon, VatType.Gross)) +
                                   invoiceData.Positionen.Sum(item => item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.Neukundenbonus, VatType.Gross))),
                Date = invoiceData.ShipmentDate
            });

            // The payment date is the shipment date, the same value used for the bill creation
            // date when it is set.
            return result;
        }

        /// <summary>
        /// Generiert Objekt für Auftragsrechnungsadresse aus Invoicedaten
        /// </summary>
        /// <param name="invoiceData"></param>
        /// <param name="sourceBillingAddress"></param>
        /// <returns></returns>
        private CustomerOrderBillingAddress GetBillingAddressFromVCSData(VCSSplitData invoiceData, cylatroRechnungsadresse sourceBillingAddress)
        {
            // Country, city, postal code, state and phone come from the invoice when non-empty.
            // All other fields are copied from the stored billing address, and here cZusatz goes
            // to Additive.
            return new CustomerOrderBillingAddress
            {
                CountryIso = String.IsNullOrEmpty(invoiceData.InvoiceCountry) ? sourceBillingAddress.cISO : invoiceData.InvoiceCountry,
                City = string.IsNullOrEmpty(invoiceData.InvoiceCity) ? sourceBillingAddress.cOrt : invoiceData.InvoiceCity,
                ZipCode = string.IsNullOrEmpty(invoiceData.InvoicePostalCode) ? sourceBillingAddress.cPLZ : invoiceData.InvoicePostalCode,
                State = string.IsNullOrEmpty(invoiceData.InvoiceState) ? sourceBillingAddress.cBundesland : invoiceData.InvoiceState,
                Phone = string.IsNullOrEmpty(invoiceData.InvoicePhoneNumber) ? sourceBillingAddress.cTel : invoiceData.InvoicePhoneNumber,

                Additive = sourceBillingAddress.cZusatz,
                ToAttention = sourceBillingAddress.cZHaenden,
                Company = sourceBillingAddress.cFirma,
                EMail = sourceBillingAddress.cMail,
                ExtraAddressLine = sourceBillingAddress.cAdressZusatz,
                Fax = sourceBillingAddress.cFax,
                FirstName = sourceBillingAddress.cVorname,
                LastName = sourceBillingAddress.cName,
                Mobile = sourceBillingAddress.cMobil,
                PostId = sourceBillingAddress.cPostID,
                Salutation = sourceBillingAddress.cAnrede,
                Title = sourceBillingAddress.cTitel,
                Street = sourceBillingAddress.cStrasse,
            };
        }

        /// <summary>
        /// Generiert Objekt für Auftagslieferadresse aus Invoicedaten
        /// </summary>
        /// <param name="invoiceData"></param>
        /// <param name="sourceDeliveryAddress"></param>
        /// <returns></returns>
        private CustomerOrderShippingAddress GetShippingAddressFromVCSData(VCSSplitData invoiceData, cylatroLieferadresse sourceDeliveryAddress)
        {
            // Only country, city, postal code and state are taken from the invoice. Phone comes
            // from the stored address, and cZusatz goes to DeliveryInstruction rather than
            // Additive as in the billing mapper.
            return new CustomerOrderShippingAddress
            {
                CountryIso = String.IsNullOrEmpty(invoiceData.ShipToCountry) ? sourceDeliveryAddress.cISO : invoiceData.ShipToCountry,
                City = string.IsNullOrEmpty(invoiceData.ShipToCity) ? sourceDeliveryAddress.cOrt : invoiceData.ShipToCity,
                ZipCode = string.IsNullOrEmpty(invoiceData.ShipToPostalCode) ? sourceDeliveryAddress.cPLZ : invoiceData.ShipToPostalCode,
                State = string.IsNullOrEmpty(invoiceData.ShipToState) ? sourceDeliveryAddress.cBundesland : invoiceData.ShipToState,

                Company = sourceDeliveryAddress.cFirma,
                EMail = sourceDeliveryAddress.cMail,
                ExtraAddressLine = sourceDeliveryAddress.cAdressZusatz,
                Fax = sourceDeliveryAddress.cFax,
                FirstName = sourceDeliveryAddress.cVorname,
                LastName = sourceDeliveryAddress.cName,
                Mobile = sourceDeliveryAddress.cMobil,
                Phone = sourceDeliveryAddress.cTel,
                PostId = sourceDeliveryAddress.cPostID,
                Salutation = sourceDeliveryAddress.cAnrede,
                Title = sourceDeliveryAddress.cTitel,
                Street = sourceDeliveryAddress.cStrasse,
                DeliveryInstruction = sourceDeliveryAddress.cZusatz,
            };
        }

        /// <summary>
        /// Generiert Objekt für Kunde aus bestehendem Objekt (erforderliche Felder werden aus Invoicedaten befüllt)
        /// </summary>
        /// <param name="order"></param>
        /// <param name="vatNumber"></param>
        /// <returns></returns>
        private Customer GetCustomerFromOrder(cylatroBestellung order, string vatNumber)
        {
            // This is the stored customer entity itself, so changes below apply to the persisted
            // record.
            var kunde = order.Kunde;
            // An empty VAT id leaves the stored customer untouched, while VatNumber on the result
            // is still set to it.
            if (!string.IsNullOrEmpty(vatNumber))
            {
                kunde.cUSTID = vatNumber;
                // Persists the new VAT id right away, independent of whether the order built from
                // it is later saved.
                kunde.Save();
            }

            // An empty customer country uses the billing address's country. Otherwise the stored
            // value is treated as a country name.
            var land = string.IsNullOrEmpty(kunde.cLand)
                ? order.RechnungsAdresse.Land
                : cylatroLandList.FindByName(kunde.cLand).FirstOrEmpty();

            // A name lookup that yields no ISO code is retried as an ISO lookup, but only when the
            // stored value is exactly two characters, for example "DE".
            if (string.IsNullOrWhiteSpace(land.cISO) && !String.IsNullOrWhiteSpace(kunde.cLand) && kunde.cLand.Length == 2)
            {
                land = cylatroLandList.FindByISO(kunde.cLand).FirstOrEmpty();
            }
            // Birthday falls back to DateTime.MinValue when the stored text does not parse, and
            // Active and Barrier are always opposites.
            return new Customer
            {
                Id = kunde.kKunde,
                CustomerNumber = kunde.cKundenNr,
                Salutation = kunde.cAnrede,
                FirstName = kunde.cVorname,
                LastName = kunde.cName,
                Company = kunde.cFirma,
                Street = kunde.cStrasse,
                ZipCode = kunde.cPLZ,
                City = kunde.cOrt,
                Phone = kunde.cTel,
                Fax = kunde.cFax,
                EMail = kunde.cMail,
                Discount = (decimal)kunde.fRabatt,
                Title = kunde.cTitel,
                ExtraAddressLine = kunde.cAdressZusatz,
                WebsiteUrl = kunde.cWWW,
                Mobile = kunde.cMobil,
                State = kunde.cBundesland,
                Origin = kunde.cHerkunft,
                DeliveryInstruction = kunde.cZusatz,
                Birthday = DateTime.TryParse(kunde.cGeburtstag, out var d) ? d : DateTime.MinValue,
                CreationDate = kunde.dErstellt,
                Newsletter = kunde.IstNewsletterAktiv,
                CustomerCategoryId = kunde.kKundenKategorie,
                LanguageId = kunde.kSprache,
                Active = !kunde.IstGesperrt,
                Barrier = kunde.IstGesperrt,
                CashCustomer = kunde.IstKassenkunde,
                VatNumber = vatNumber,
                CountryIso = land.cISO,
                CustomerGroupId = kunde.kKundenGruppe,
            };
        }

        /// <summary>
        /// Process repositories for current object
        /// </summary>
        /// <param name="zuordnungen"></param>
        /// <param name="vcsPosition"></param>
        /// <param name="amazonPosition"></param>
        protected override void SaveZuordnung(List<AmazonbestellpositionVCSZuordnungEntity> zuordnungen,
            IEasyVCSPosition vcsPosition, AmazonPosition amazonPosition)
        {
            // Each entry is identified by the message id and Amazon position id pair. All returns
            // true for an empty list or when no entry matches both ids, so a pair is added at most
            // once.
            if (zuordnungen.All(z => z.MessageIdId != vcsPosition.kMessageId ||
                                     z.AmazonBestellungPosId != amazonPosition.kAmazonBestellungPos)
            )
            {
                // The new link is added only to the passed list and is typed as an invoice
                // (Rechnung); nothing is written to storage here.
                zuordnungen.Add(new AmazonbestellpositionVCSZuordnungEntity
                {
                    MessageIdId = vcsPosition.kMessageId,
                    AmazonBestellungPosId = amazonPosition.kAmazonBestellungPos,
                    Typ = (byte)AmazonQueue.AbrechnungsTyp.Rechnung
                });
            }
        }
    }
}
