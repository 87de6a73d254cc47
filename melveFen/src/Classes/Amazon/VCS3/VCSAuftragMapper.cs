/*
 * Turns one VCS invoice record into a read-only external-invoice CustomerOrder by finding the
 * locally stored order for its order ID and merging that order's saved customer, addresses and
 * settings with the VCS values. GetAuftragFromVCSDaten drives the work. It settles the ship-from
 * country, loads the customer and writes the buyer's tax ID back to it, and derives the tax status
 * from that customer. It then fills addresses, one payment and the items, and finally checks
 * whether the ship-from currency needs its own exchange factor. SaveZuordnung overrides the base
 * hook so that each VCS-message-to-Amazon-position link is stored at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Auftragsimport;
using melveFen.Classes.Auftragsimport.Models;
using prireTec;
using prireTec.Amazon;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Database.Entities.Amazon;

namespace melveFen.Classes.Amazon.VCS3
{
    /// <inheritdoc cref="VCSAuftragMapperBase"/>
    /// <inheritdoc cref="IVCSAuftragMapper"/>
    internal class VCSAuftragMapper : VCSAuftragMapperBase, IVCSAuftragMapper
    {
        /// <summary>
        /// Supplies kUser for the order lookup and kFirma for the company, tax and CompanyId
        /// values; it is created once per mapper instance.
        /// </summary>
        private readonly miroDex clsBenutzer = new miroDex();
        private readonly AuftragsimportRepository _repository = new AuftragsimportRepository();

        /// <summary>
        /// Either returns a filled order or throws, so callers never get null back; an order counts
        /// as found only when its kBestellung is greater than zero.
        /// </summary>
        public CustomerOrder GetAuftragFromVCSDaten(VCSSplitData invoiceData)
        {
            CustomerOrder auftrag = null;
            // Matches the Amazon order ID from the VCS record against the local orders of the
            // current user.
            cylatroBestellung localOrder = cylatroBestellungList.FindByAmazonOrderData(invoiceData.OrderID, clsBenutzer.kUser, Connection);
            if (localOrder != null && localOrder.kBestellung > 0)
            {
                cylatroFirma myFirma = _repository.FindCompanyById(clsBenutzer.kFirma);
                // A blank or whitespace ship-from country in the VCS record falls back to the
                // company's own country, so von always holds a value for the tax lookup and
                // ShippingCountryIso.
                string von = string.IsNullOrWhiteSpace(invoiceData.ShipFromCountry)
                    ? myFirma.cLandISO
                    : invoiceData.ShipFromCountry;

                var customer = GetCustomer(localOrder, invoiceData);
                // Needs the customer's Id, so GetCustomer must run first; for an order without a
                // stored customer the lookup gets the Id of a blank Customer.
                var orderStatusInfo = Steuer.GetSteuerkennzeichen(
                    clsBenutzer.kFirma,
                    customer.Id,
                    von,
                    invoiceData.ShipToCountry);

                // Initializers run in written order, so the out value from GetItemsFromVCSData is
                // already set when ExternalOrderNumber reads it. BillCreationDate uses the current
                // time when ShipmentDate is still DateTime.MinValue. IsIGLX is true only if the
                // tax status is not Innerhalb_EU, the trimmed buyer tax ID has at least two
                // characters, those first two differ from the fixed prefix, and every position's
                // tax rate is below 0.01 in magnitude. For example, a one-character tax ID gives
                // false.
                auftrag = new CustomerOrder
                {
                    Note = localOrder.cAnmerkung,
                    Payment = localOrder.nZahlungsziel,
                    DeliveryId = localOrder.tVersandArt_kVersandArt,
                    ShippingInfo = localOrder.cVersandInfo,
                    DescriptionType = localOrder.cBeschreibung,
                    Factor = (decimal) localOrder.fFaktor,
                    Plattform = (cylatroPlattform.PlattformTyp) localOrder.nPlatform,
                    LanguageId = localOrder.kSprache,
                    PaymentModuleId = localOrder.kZahlungsArt,
                    Pui = localOrder.cPUIZahlungsdaten,
                    Priority = localOrder.nPrio,
                    Customer = customer,
                    ShippingAddress = MapVCSShippingAddress(invoiceData, localOrder.Lieferadresse),
                    Type = "<ORDER_TYPE>",
                    OrderNumber = invoiceData.OrderID,
                    BillNumber = invoiceData.VATInvoiceNumber,
                    CreationDate = invoiceData.OrderDate,
                    ShippingDate = invoiceData.ShipmentDate,
                    CurrencyIso = invoiceData.Currency,
                    CompanyId = clsBenutzer.kFirma,
                    BillingAddress = MapVCSBillingAddress(invoiceData, localOrder.RechnungsAdresse),
                    Payments = MapPayments(invoiceData),
                    OrderItems = GetItemsFromVCSData(invoiceData, out string externe_rechnungsnr),
                    ExternalOrderNumber = externe_rechnungsnr,
                    BillCreationDate = invoiceData.ShipmentDate > DateTime.MinValue
                        ? invoiceData.ShipmentDate
                        : DateTime.Now,
                    IsExternalInvoice = true,
                    IsReadOnly = true,
                    SalesTaxIdentificationNumber = invoiceData.SellerTaxRegistration,
                    DeliveryDate = invoiceData.OrderDate,
                    ShippingCountryIso = von,
                    IsUStFrei = orderStatusInfo,
                    IsIGLX = orderStatusInfo != cylatroBestellung.UStFreiTypes.Innerhalb_EU &&
                             !string.IsNullOrEmpty(invoiceData.BuyerTaxRegistration) &&
                             invoiceData.BuyerTaxRegistration.Trim().Length > 1 &&
                             invoiceData.BuyerTaxRegistration.Trim().Substring(0, 2) !=
                             "<COUNTRY_ISO>" &&
                             invoiceData.Positionen.All(item => Math.Abs(item.TaxRate) < 0.01)
                };

                // Uses the raw ShipFromCountry, not the fallback von; if no country matches, the
                // currency comes from the company's home country.
                cylatroLand landDerHerkunft = cylatroLandList.FindByISO(invoiceData.ShipFromCountry).FirstOrDefault();

                auftrag.ShipFromCountryCurrency = landDerHerkunft != null
                    ? landDerHerkunft.cWaehrung
                    : _repository.FindCountryByIso(myFirma.cLandISO).cWaehrung;
                // Null means no separate factor; it is set below only when a rate differs from the
                // stored currency factor by more than 0.01.
                auftrag.ShipFromCurrencyFactor = null;

                var currency = _repository.FindCurrencyByIso(auftrag.ShipFromCountryCurrency);
                if (currency != null)
                {
                    // A positive invoice-level rate wins when it differs enough. With a stored
                    // factor of 1.0, an invoice rate of 1.08 is taken, while 1.005 falls through
                    // to the mapping lookup.
                    if (invoiceData.InvoiceLevelExchangeRate > 0 &&
                        Math.Abs(invoiceData.InvoiceLevelExchangeRate - currency.fFaktor) > 0.01)
                    {
                        auftrag.ShipFromCurrencyFactor = invoiceData.InvoiceLevelExchangeRate;
                    }
                    else
                    {
                        // Otherwise the factor from the currency found through the EA mapping is
                        // used, again only when it differs from the stored factor by more than
                        // 0.01; if neither differs, the factor stays null.
                        var currencyData = cylatroWaehrungList
                            .FindByEAMapping(auftrag.ShipFromCountryCurrency)
                            .FirstOrDefault();
                        if (currencyData != null && Math.Abs(currencyData.fFaktor - currency.fFaktor) > 0.01)
                            auftrag.ShipFromCurrencyFactor = currencyData.fFaktor;
                    }
                }
            }
            else
            {
                // The message says that the order number could not be found.
                throw new Exception("Die Bestellnummer " + invoiceData.OrderID + " konnte nicht gefunden werden.");
            }

            return auftrag;
        }

        /// <summary>
        /// Side effect: for an existing customer the stored VAT ID is overwritten with the VCS
        /// buyer tax registration and saved at once, even if later mapping steps throw. A customer
        /// whose kKunde is not positive yields an empty Customer.
        /// </summary>
        private Auftragsimport.Models.Customer GetCustomer(cylatroBestellung order, VCSSplitData data)
        {
            var customer = order.Kunde;
            if (customer.kKunde > 0)
            {
                customer.cUSTID = data.BuyerTaxRegistration;
                customer.Save();
                return new Auftragsimport.Models.Customer
                {
                    Id = customer.kKunde,
                    CustomerNumber = customer.cKundenNr,
                    Salutation = customer.cAnrede,
                    FirstName = customer.cVorname,
                    LastName = customer.cName,
                    Company = customer.cFirma,
                    Street = customer.cStrasse,
                    ZipCode = customer.cPLZ,
                    City = customer.cOrt,
                    Phone = customer.cTel,
                    Fax = customer.cFax,
                    EMail = customer.cMail,
                    Discount = (decimal) customer.fRabatt,
                    Title = customer.cTitel,
                    ExtraAddressLine = customer.cAdressZusatz,
                    WebsiteUrl = customer.cWWW,
                    Mobile = customer.cMobil,
                    State = customer.cBundesland,
                    Origin = customer.cHerkunft,
                    DeliveryInstruction = customer.cZusatz,
                    CreationDate = customer.dErstellt,
                    Birthday = DateTime.TryParse(customer.cGeburtstag, out DateTime birthday)
                        ? birthday
                        : default(DateTime),
                    Newsletter = customer.IstNewsletterAktiv,
                    CustomerCategoryId = customer.kKundenKategorie,
                    LanguageId = customer.kSprache,
                    Active = !customer.IstGesperrt,
                    Barrier = customer.IstGesperrt,
                    CashCustomer = customer.IstKassenkunde,
                    VatNumber = customer.cUSTID,
                    CountryIso = customer.cISO,
                    CustomerGroupId = customer.kKundenGruppe
                };
            }

            // Returned when the order has no stored customer; nothing is saved in this case.
            return new Auftragsimport.Models.Customer();
        }

        /// <summary>
        /// Builds a single payment whose amount is the gross total over five position types: items,
        /// vouchers, shipping, gift wrapping and packaging. The amounts are summed first and then
        /// converted to decimal. For example, an item of 20 plus shipping of 4.99 gives 24.99. The
        /// payment date is the shipment date and the type is the enum's default value.
        /// </summary>
        private List<CustomerOrderPayment> MapPayments(VCSSplitData data)
        {
            var paymentGZ = new CustomerOrderPayment
            {
                Note = "Amazon Forderungsausgleich",
                UserId = BenutzerManager.Current.kAngemeldeterBenutzer,
                PaymentType = default(cylatroZahlungBase.Zahlungstyp),
                Amount = (decimal) (data.Positionen.Sum(item =>
                                        item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.Artikel, VatType.Brutto)) +
                                    data.Positionen.Sum(item => item.GetPriceForTypeAndVat(
                                        cylatroBestellposBase.Positionstypen.Gutschein,
                                        VatType.Brutto)) +
                                    data.Positionen.Sum(item => item.GetPriceForTypeAndVat(
                                        cylatroBestellposBase.Positionstypen.Versandkosten,
                                        VatType.Brutto)) +
                                    data.Positionen.Sum(item =>
                                        item.GetPriceForTypeAndVat(cylatroBestellposBase.Positionstypen.GiftWrapping, VatType.Brutto)) +
                                    data.Positionen.Sum(item =>
                                        item.GetPriceForTypeAndVat(
                                            cylatroBestellposBase.Positionstypen.Verpackungskosten,
                                            VatType.Brutto))),
                Date = data.ShipmentDate
            };

            return new List<CustomerOrderPayment>
            {
                paymentGZ
            };
        }

        /// <summary>
        /// Country, city, postal code and state come from the VCS record when it has them and from
        /// the saved delivery address otherwise. All other fields, including the street, always
        /// come from the saved address, so a changed city can appear next to the old street.
        /// </summary>
        private CustomerOrderShippingAddress MapVCSShippingAddress(VCSSplitData data, cylatroLieferadresse saved)
        {
            return new CustomerOrderShippingAddress
            {
                CountryIso = string.IsNullOrEmpty(data.ShipToCountry)
                    ? saved.cISO
                    : data.ShipToCountry,
                City = string.IsNullOrEmpty(data.ShipToCity) ? saved.cOrt : data.ShipToCity,
                ZipCode = string.IsNullOrEmpty(data.ShipToPostalCode) ? saved.cPLZ : data.ShipToPostalCode,
                State = string.IsNullOrEmpty(data.ShipToState) ? saved.cBundesland : data.ShipToState,
                Company = saved.cFirma,
                EMail = saved.cMail,
                ExtraAddressLine = saved.cAdressZusatz,
                Fax = saved.cFax,
                FirstName = saved.cVorname,
                LastName = saved.cName,
                Mobile = saved.cMobil,
                Phone = saved.cTel,
                PostId = saved.cPostID,
                Salutation = saved.cAnrede,
                Title = saved.cTitel,
                Street = saved.cStrasse,
                DeliveryInstruction = saved.cZusatz
            };
        }

        /// <summary>
        /// Only the country can come from the VCS data, via the buyer's tax registration
        /// jurisdiction; every other billing field is taken from the saved invoice address.
        /// </summary>
        private CustomerOrderBillingAddress MapVCSBillingAddress(VCSSplitData data, cylatroRechnungsadresse saved)
        {
            return new CustomerOrderBillingAddress
            {
                CountryIso = string.IsNullOrEmpty(data.BuyerTaxRegistrationJurisdiction)
                    ? saved.cISO
                    : data.BuyerTaxRegistrationJurisdiction,
                City = saved.cOrt,
                ZipCode = saved.cPLZ,
                State = saved.cBundesland,
                Company = saved.cFirma,
                EMail = saved.cMail,
                ExtraAddressLine = saved.cAdressZusatz,
                Fax = saved.cFax,
                FirstName = saved.cVorname,
                LastName = saved.cName,
                Mobile = saved.cMobil,
                Phone = saved.cTel,
                PostId = saved.cPostID,
                Salutation = saved.cAnrede,
                Title = saved.cTitel,
                Street = saved.cStrasse
            };
        }

        /// <summary>
        /// Fügt der Zuordnungsliste ein neues Objekt hinzu.
        /// <para>Überschreibt dazu die Methode der Basisklasse.</para>
        /// </summary>
        /// <inheritdoc cref="VCSAuftragMapperBase.SaveZuordnung" />
        /// <inheritdoc />
        protected override void SaveZuordnung(
            List<AmazonbestellpositionVCSZuordnungEntity> zuordnungen,
            IEasyVCSPosition vcsPosition,
            AmazonPosition amazonPosition)
        {
            // A new entry is added only when no existing one matches both the message ID and the
            // Amazon position ID, so repeated calls with the same pair leave the list unchanged;
            // new entries get Typ 0.
            if (zuordnungen.All(z =>
                    z.MessageIdId != vcsPosition.kMessageId || z.AmazonBestellungPosId != amazonPosition.kAmazonBestellungPos))
            {
                zuordnungen.Add(new AmazonbestellpositionVCSZuordnungEntity
                {
                    MessageIdId = vcsPosition.kMessageId,
                    AmazonBestellungPosId = amazonPosition.kAmazonBestellungPos,
                    Typ = 0
                });
            }
        }
    }
}
