/*
 * Turns a batch of shop customer orders into sales orders in the database. Save checks each
 * order's prices and addresses. It then looks the order number up in a cached map of known
 * numbers. For a new order it creates the customer, the order header, payment data, order text,
 * items, attributes, addresses, tax setting and cancellation state, then sends notifications. A
 * known number goes to UpdateAuftrag instead. Each order's failure is caught, added to the
 * exceptions list and its order passed to AuftragLöschen, and Save returns the host/endpoint id
 * pairs to acknowledge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.DMS.Core.Contracts.DMS;
using CYLATRO.Entities;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Entities.TableTypes.Verkauf;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;
using prireTec;
using prireTec.classes;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class CustomerOrderSaver : EntitySaver
    {
        private AttributeSaver _attributeSaver;
        /// <summary>
        /// Maps order numbers to kAuftrag. GetAllOrderNumbers fills it on the first Save, and each
        /// created order is added, so later orders in this and later batches with that number take
        /// the update branch.
        /// </summary>
        private Dictionary<string, int> _bestellnummern;
        /// <summary>
        /// These lookup lists are loaded once when the saver is constructed and reused for every
        /// order it saves afterwards.
        /// </summary>
        private readonly cylatroSteuersatzList _steuersätze = cylatroSteuersatzList.FindAll();
        private readonly cylatroTextList _texte = cylatroTextList.FindAll();
        private readonly cylatroVersandartspracheList _versandartSprachen = cylatroVersandartspracheList.FindAll();
        private readonly List<cylatroVersandart> _versandarten = cylatroVersandartList.FindAll().ToList();
        /// <summary>
        /// Set together on the first Save, so IsFirstPull runs only once per saver instance.
        /// </summary>
        private bool _firstPullCheckDone;
        private bool _firstPullEver;
        private readonly ZahlungsartHelper _zahlungsartHelper = new ZahlungsartHelper();
        private readonly IVerkaufAuftragActionService _verkaufAuftragActionService;
        private readonly ISteuerermittlungService _steuerermittlungService;
        /// <summary>
        /// Maps three-letter country codes to the ISO code kept on the same country record. Lookups
        /// ignore case.
        /// </summary>
        private Dictionary<string, string> _laenderISOs;
        /// <summary>
        /// Compared with CustomerOrder.Status to decide whether the stored order must be cancelled
        /// or un-cancelled.
        /// </summary>
        private const string statusStorniert = "cancelled";

        /// <summary>
        /// Loads the country code map and resolves the order action and tax services, so the
        /// instance is ready before Save is called.
        /// </summary>
        public CustomerOrderSaver(IDatabaseConnection connection)
        {
            if (_attributeSaver == null)
            {
                _attributeSaver = new AttributeSaver();
            }
            // The using block disposes the passed connection when it ends, so the caller must not
            // use that connection afterwards.
            using (connection)
            {
                // Grouping by ISO3 keeps duplicate three-letter codes from making ToDictionary
                // throw. The ISO of the first country in each group wins.
                _laenderISOs = connection.FindAll<LandEntity>().GroupBy(l => l.ISO3).ToDictionary(
                    group => group.Key,
                    group => group.FirstOrDefault()?.ISO,
                    StringComparer.OrdinalIgnoreCase);
            }

            // Resolved once here and reused for every order the instance saves.
            var container = this.GetDependencyResolver();
            _verkaufAuftragActionService = container.GetInstance<IVerkaufAuftragActionService>();
            _steuerermittlungService = container.GetInstance<ISteuerermittlungService>();
        }
        /// <summary>
        /// Orders are processed one by one. A failing order adds to exceptions and logs a warning
        /// but does not stop the batch.
        /// </summary>
        public AckData Save(List<CustomerOrder> customerOrders, out List<Exception> exceptions)
        {
            var ack = new AckData();
            exceptions = new List<Exception>();
            if (!_firstPullCheckDone)
            {
                _firstPullEver = IsFirstPull();
                _firstPullCheckDone = true;
            }
            if (_bestellnummern == null)
            {
                _bestellnummern = GetAllOrderNumbers();
            }

            string message = null;
            foreach (var customerOrder in customerOrders)
            {
                // Skips an order if any item has opposite net and gross signs, e.g. Price -5 and
                // PriceGross 5. A zero on either side passes this check.
                if (customerOrder.Items.Any(item => (item.Price < 0 && item.PriceGross > 0) ||
                    (item.Price > 0 && item.PriceGross < 0)))
                {
                    Warn($"Auftrag {customerOrder.OrderNumber} hat inkonsistente Preise (positiv/negativ stimmt nicht überein). " +
                         "Auftrag wird nicht importiert.");
                    continue;
                }

                // Overlong strings only log a warning; the order is still imported.
                if (!customerOrder.StringLengthsAreValid(ref message))
                {
                    Warn(string.Format("Auftrag {0} - {1}", customerOrder.OrderNumber, message));
                }

                // Same as "number not yet known"; an empty map treats every order as new.
                if (!_bestellnummern.Any() || (_bestellnummern.Any() && !_bestellnummern.ContainsKey(customerOrder.OrderNumber)))
                {
                    // Wenn keine Adresse an Bill/Ship dran ist, die Adressen aus der anderen Adresse kopieren
                    if (customerOrder.BillingAddress == null ||
                        customerOrder.BillingAddress.Id == null ||
                        string.IsNullOrEmpty(customerOrder.BillingAddress.City) ||
                        string.IsNullOrEmpty(customerOrder.BillingAddress.Street))
                    {
                        // Billing is repaired first from the original shipping address. The
                        // shipping check that follows then sees the possibly replaced billing
                        // address and also requires a country code.
                        customerOrder.BillingAddress = CopyFromShippingAddress(customerOrder.ShippingAddress);
                    }

                    if (customerOrder.ShippingAddress == null ||
                        customerOrder.ShippingAddress.Id == null ||
                        string.IsNullOrEmpty(customerOrder.ShippingAddress.City) ||
                        string.IsNullOrEmpty(customerOrder.ShippingAddress.Street) ||
                        string.IsNullOrEmpty(customerOrder.ShippingAddress.CountryIso))
                    {
                        customerOrder.ShippingAddress = CopyFromBillingAddress(customerOrder.BillingAddress);
                    }

                    // Only an order whose billing address is complete after the repair gets
                    // imported; otherwise the warning at the end of this branch is logged.
                    if (customerOrder.BillingAddress != null &&
                        customerOrder.BillingAddress.Id != null &&
                        !string.IsNullOrEmpty(customerOrder.BillingAddress.City) &&
                        !string.IsNullOrEmpty(customerOrder.BillingAddress.Street))
                    {
                        // Declared outside the try so both catch blocks can hand a partly created
                        // order to AuftragLöschen.
                        cylatroAuftrag auftrag = null;
                        try
                        {
                            var cntryIso = GetCountryIso(customerOrder);
                            var land = cylatroLandList.FindByISO(cntryIso).FirstOrDefault();
                            // A country code that maps to no country skips the order with only a
                            // warning; nothing has been written for it yet.
                            if (string.IsNullOrEmpty(cntryIso) || land == null)
                            {
                                Warn($"Auftrag {customerOrder.OrderNumber} hat kein gültiges Lieferland (ISO-Code '{cntryIso}').");
                                continue;
                            }

                            // A customer with kKunde of zero or less stops the order here with a
                            // warning, before any order data is written.
                            var customer = SaveCustomer(customerOrder, out var shopKunde);
                            if (customer.kKunde > 0)
                            {
                                Identity versandartId = null;
                                // A failure inside SaveAuftragData is only recorded. Auftrag stays
                                // null, so no further steps run for this order and no warning is
                                // logged.
                                try
                                {
                                    auftrag = SaveAuftragData(customerOrder, customer.kKunde, shopKunde, out versandartId);
                                }
                                catch (Exception e)
                                {
                                    exceptions.Add(e);
                                }
                                if (auftrag != null)
                                {
                                    // Each shipping method endpoint id is acknowledged at most
                                    // once per batch, even if several orders use it.
                                    if (versandartId != null && versandartId.HostId > 0 &&
                                        !ack.Data.Any(ack =>
                                            ack.Key == EntityType.Versandarten &&
                                            ack.Value.Any(id => string.Equals(id.EndpointId, versandartId.EndpointId))))
                                    {
                                        ack.Add(EntityType.Versandarten, versandartId.HostId, versandartId.EndpointId);
                                    }

                                    auftrag.kShop = _shop.kShop;
                                    // Takes the shop's own order number, or draws the next number
                                    // for the company when the shop is set not to use its numbers.
                                    if (_shop.ShopauftragsnummerVerwenden)
                                    {
                                        auftrag.cAuftragsNr = customerOrder.OrderNumber;
                                    }
                                    else
                                    {
                                        auftrag.cAuftragsNr = cylatroAuftrag.GetBestellnummer(_shop.kFirma);
                                    }
                                    auftrag.kPlattform = (int)cylatroPlattform.PlattformTyp.SHOP;
                                    // Saves the header, then reloads it by kAuftrag so the
                                    // following steps work on the stored record with its new key.
                                    auftrag.SaveAndDontConsiderReadOnly();
                                    auftrag = new cylatroAuftrag(auftrag.kAuftrag);
                                    if (customerOrder.PaymentInfo != null)
                                    {
                                        SaveZahlungsinfo(customerOrder, auftrag);
                                    }

                                    //Auftragstext anlegen (für interne Anmerkung und Hinweis an den Kunden
                                    SaveAuftragtext(auftrag, customerOrder);
                                    if (customerOrder.Items.Any())
                                    {
                                        // A false result means no item could be stored. The empty
                                        // order is then deleted and the order skipped, while an
                                        // order with no items at all gets a dummy position below
                                        // instead.
                                        if (SaveItems(customerOrder, auftrag))
                                        {
                                            // Recomputes the order's summary data from its stored
                                            // items. This runs before the paid check, which
                                            // reloads the order to read IstBezahlt.
                                            StoredProcedures.Verkauf_spAuftragEckdatenBerechnen(new List<AuftragEckdatenBerechnenParam>
                                            {
                                                new AuftragEckdatenBerechnenParam
                                                {
                                                    kAuftrag = auftrag.kAuftrag
                                                }
                                            }, null);
                                            // A payment is created only when the shop reports
                                            // "completed" and the stored order is not already
                                            // paid. The order is reloaded afterwards to pick up
                                            // the payment.
                                            if (customerOrder.PaymentStatus == "completed" &&
                                                !new cylatroAuftrag(auftrag.kAuftrag).IstBezahlt)
                                            {
                                                CreateZahlung(auftrag, customerOrder);
                                                auftrag = new cylatroAuftrag(auftrag.kAuftrag);
                                            }
                                        }
                                        else
                                        {
                                            Warn($"Auftrag {customerOrder.OrderNumber} wird nicht importiert, da er keine Positionen enthält.");
                                            AuftragLöschen(auftrag);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        Warn($"Auftrag {customerOrder.OrderNumber} enthält keine Positionen. " +
                                             "Es wird eine Dummy-Position erzeugt.");
                                        CreateDummyPosition(auftrag);
                                    }

                                    // Payment info is written a second time here, after the items.
                                    // SaveZahlungsinfo above stored the bank fields.
                                    if (customerOrder.PaymentInfo != null)
                                    {
                                        SavePaymentInfo(customerOrder.PaymentInfo, auftrag.kAuftrag);
                                    }

                                    //Attribute an Auftrag / Positionen speichern
                                    if (customerOrder.Attributes.Any())
                                    {
                                        SaveAttributes(customerOrder.Attributes, auftrag);
                                    }

                                    //Lieferadresse
                                    if (customerOrder.ShippingAddress != null &&
                                        customerOrder.ShippingAddress.Id != null &&
                                        !string.IsNullOrEmpty(customerOrder.ShippingAddress.City) &&
                                        !string.IsNullOrEmpty(customerOrder.ShippingAddress.Street))
                                    {
                                        SaveShippingAddressForCustomer(customerOrder.ShippingAddress, customer);
                                        SaveShippingAddressForOrder(customerOrder.ShippingAddress,
                                            customerOrder.BillingAddress, auftrag, customer);
                                    }
                                    else
                                    {
                                        SaveShippingAddress(customerOrder.BillingAddress, customer);
                                        SaveShippingAddressForOrder(customerOrder.BillingAddress, auftrag, customer);
                                    }

                                    //Rechnungsadresse
                                    SaveBillingAddressAndUpdateCustomer(customerOrder.BillingAddress, customer);
                                    SaveBillingAddressForOrder(customerOrder.BillingAddress, auftrag, customer);

                                    // Tax is based on the shipping country. All country codes pass
                                    // through GetCorrectISO, and both VAT id fields take the
                                    // billing address's VAT number.
                                    var stparam = new SteuerermittlungParameter
                                    {
                                        FirmaKey = new FirmaKey(_shop.kFirma),
                                        VersandlandIso = GetCorrectISO(auftrag.cVersandlandISO),
                                        Steuerbezug = TaxReference.Shipping,
                                        RechnungsadresseUstId = customerOrder.BillingAddress.VatNumber,
                                        RechnungsadresseLandIso = GetCorrectISO(customerOrder.BillingAddress.CountryIso),
                                        RechnungsadresseBundeslandKuerzel = customerOrder.BillingAddress.State,
                                        LieferadresseUstId = customerOrder.BillingAddress.VatNumber,
                                        LieferadresseLandIso = GetCorrectISO(customerOrder.ShippingAddress.CountryIso),
                                        LieferadresseBundeslandKuerzel = customerOrder.ShippingAddress.State,
                                        Steuersonderbehandlung = auftrag.Steuersonderbehandlung,
                                    };
                                    // A SteuerException thrown here is caught below, logged with
                                    // its title and description, and the order is deleted.
                                    var steuer = _steuerermittlungService.CreateSteuerermittlung(stparam);
                                    auftrag.nSteuereinstellung = (int)steuer.Steuertyp;
                                    auftrag.cUstId = steuer.HaendlerUstId;
                                    // The second save stores the tax type, the merchant VAT id and
                                    // the shop order key, which points to the order's own
                                    // kAuftrag.
                                    auftrag.kShopauftrag = auftrag.kAuftrag;
                                    auftrag.SaveAndDontConsiderReadOnly();
                                    var dAuftrag = new DispatchableAuftrag(auftrag.kAuftrag);
                                    // Acts only when the stored cancel flag differs from the shop
                                    // status. Stored false with status "cancelled" cancels the
                                    // order, and stored true with any other status removes the
                                    // cancellation.
                                    if (auftrag.nStorno != (customerOrder.Status == statusStorniert))
                                    {
                                        if (customerOrder.Status == statusStorniert)
                                        {
                                            var param = new AuftragStornoParameter(new VerkaufAuftragKey(auftrag.kAuftrag), AuftragStornogrundKey.Sonstiges, AuftragStornoAusnahmen.Keine, AuftragStornoEinstellungen.Keine, "Connector Abgleich");
                                            var pos = _verkaufAuftragActionService.Stornieren(param, null);
                                            // The receiver is notified only when the action
                                            // service reports that every order was cancelled.
                                            if (pos.AlleAuftraegeStorniert)
                                            {
                                                cyteVo.cyteVo.NotifyReceiver(dAuftrag, 5, NotifyArguments.ChangeState); //wdvMDEBenutzerNotifyEventType.Modified
                                            }
                                        }
                                        else
                                        {
                                            // Receives the procedure's output through ref; the
                                            // value is not read afterwards.
                                            int? pos = 0;
                                            StoredProcedures.Verkauf_spAuftragStornoEntfernen(auftrag.kAuftrag,
                                                BenutzerManager.Current.kAngemeldeterBenutzer, true, ref pos, null);
                                        }
                                    }

                                    var publisher = DiContainer.Instance.GetInstance<IDMSEventPublisher>();
                                    var key = new VerkaufAuftragKey(auftrag.kAuftrag);
                                    // A HostId of 0 means the shop does not know the order yet. It
                                    // gets the New event, the creation date, its HostId and an
                                    // acknowledgement, while a linked order only gets the Modified
                                    // event with the current time.
                                    if (customerOrder.Id.HostId == 0)
                                    {
                                        cyteVo.cyteVo.NotifyReceiver(dAuftrag,
                                            (int)EventType.New, NotifyArguments.ChangeState);
                                        publisher.PublishSalesOrderFireAndForget(key, "NEW_DOCUMENT", dAuftrag.dErstellt);
                                        customerOrder.Id.HostId = auftrag.kAuftrag;
                                        ack.Add(customerOrder.EntityType, auftrag.kAuftrag, customerOrder.Id.EndpointId);
                                    }
                                    else
                                    {
                                        cyteVo.cyteVo.NotifyReceiver(dAuftrag,
                                            (int)EventType.Modified, NotifyArguments.ChangeState);
                                        publisher.PublishSalesOrderFireAndForget(key, "MODIFICATION", DateTime.Now);
                                    }

                                    // Keyed by the stored external order number, which the
                                    // known-number check compares with each incoming OrderNumber.
                                    _bestellnummern.Add(auftrag.cExterneAuftragsnummer, auftrag.kAuftrag);
                                    OnEntitySaved(null, null);
                                }
                            }
                            else
                            {
                                Warn($"Zu Auftrag {customerOrder.OrderNumber} konnte kein Kunde ermittelt werden.");
                            }
                        }
                        catch (SteuerException se)
                        {
                            Warn($"Auftrag {customerOrder.OrderNumber} kann nicht importiert werden (Error: {se.Title} - {se.Description}).");
                            AuftragLöschen(auftrag);
                            exceptions.Add(se);
                        }
                        catch (Exception e)
                        {
                            Warn($"Auftrag {customerOrder.OrderNumber} kann nicht importiert werden (Error: {e.Message}).");
                            AuftragLöschen(auftrag);
                            exceptions.Add(e);
                        }
                    }
                    else
                    {
                        Warn($"Auftrag '{customerOrder.OrderNumber}' hat keine Rechnungsadresse.");
                    }
                }
                else
                {
                    // This branch runs only for numbers already in the map, so TryGetValue finds
                    // the key here.
                    var orderId = 0;
                    if (_bestellnummern.TryGetValue(customerOrder.OrderNumber, out orderId))
                    {
                        UpdateAuftrag(customerOrder, orderId);

                        // An order already in the database but not yet linked in the shop is
                        // linked to the stored order and acknowledged with that kAuftrag.
                        if (customerOrder.Id.HostId == 0)
                        {
                            customerOrder.Id.HostId = orderId;
                            ack.Add(customerOrder.EntityType, orderId, customerOrder.Id.EndpointId);
                            Warn($"Auftrag '{customerOrder.OrderNumber}' ist bereits in der Wawi vorhanden. Er wird mit dem Shop-Auftrag verknüpft.");
                        }
                    }

                    // Raised for every known order, whether or not it was linked just now.
                    OnEntitySaved(null, null);
                }
            }

            // Errors reach the caller only through exceptions; the returned data holds just the
            // successful links.
            return ack;
        }

        /// <summary>
        /// Loads any existing payment info for the order. When none is found, its kAuftrag is zero
        /// or less and is set, so Save writes a record for this order.
        /// </summary>
        private void SaveZahlungsinfo(CustomerOrder customerOrder, cylatroAuftrag auftrag)
        {
            var zahlungsInfo = new cylatroAuftragzahlungsinfo(auftrag.kAuftrag);

            if (zahlungsInfo.kAuftrag <= 0)
            {
                zahlungsInfo.kAuftrag = auftrag.kAuftrag;
            }

            zahlungsInfo.cPuiZahlungsinfo = customerOrder.Pui;
            zahlungsInfo.cBankname = customerOrder.PaymentInfo.BankName;
            zahlungsInfo.cKontoInhaber = customerOrder.PaymentInfo.AccountHolder;
            zahlungsInfo.cIBAN = customerOrder.PaymentInfo.Iban;
            zahlungsInfo.cBIC = customerOrder.PaymentInfo.Bic;
            zahlungsInfo.nTyp = 0;
            zahlungsInfo.Save();
        }

        /// <summary>
        /// The internal note and the customer note come straight from the shop order. The print
        /// text is taken from the first active text of type "B" in the list loaded at construction.
        /// </summary>
        private void SaveAuftragtext(cylatroAuftrag auftrag, CustomerOrder customerOrder)
        {
            auftrag.Auftragtext.kAuftrag = auftrag.kAuftrag;
            auftrag.Auftragtext.cAnmerkung = customerOrder.Note;
            auftrag.Auftragtext.cHinweis = customerOrder.CustomerNote;
            auftrag.Auftragtext.cDrucktext = _texte.FirstOrEmpty(item => item.cType == "B" && item.IstAktiv).cText;
            auftrag.Auftragtext.Save();
        }
    }
}
