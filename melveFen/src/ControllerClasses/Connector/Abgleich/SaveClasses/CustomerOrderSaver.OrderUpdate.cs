/*
 * Supplies the order saver's helpers for syncing an imported shop order with a stored sales order.
 * UpdateAuftrag refreshes the notes, attributes, payment dates and cancel state of an order that
 * already exists. GetMehrwertsteuer derives the dominant VAT rate that SaveItems passes as maxMwst
 * to its tax lookups, and GetSteuerklasse finds a tax class from the items. Other helpers copy one
 * address into the other, match stored customers by name, city, zip and street, write payment
 * details, delete an order with its queue entry, and tell whether the shop has any orders yet.
 * They read the current shop through the shared _shop field.
 */
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Parameter;
using prireTec.classes.solsaTec.Kunde;
using System;
using System.Collections.Generic;
using System.Linq;
#nullable disable
using cylatroAuftrag = prireTec.classes.solsaTec.Verkauf.cylatroAuftrag;
namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public partial class CustomerOrderSaver : EntitySaver
    {
      /// <summary>
      /// Does nothing for an order whose kBestellung is not positive. Notes, attributes and the
      /// order itself are saved before the payments and the cancel state are touched.
      /// </summary>
      private void UpdateAuftrag(CustomerOrder customerOrder, int kAuftrag)
      {
        cylatroAuftrag auftrag = new cylatroAuftrag(kAuftrag);
        if (auftrag.kBestellung > 0)
        {
          // When either note is present, both fields are written, so a missing one overwrites the
          // stored text with whatever the shop sent, even if that is empty.
          if (!string.IsNullOrEmpty(customerOrder.Note) || !string.IsNullOrEmpty(customerOrder.CustomerNote))
          {
            auftrag.Auftragtext.kAuftrag = auftrag.kAuftrag;
            auftrag.Auftragtext.cAnmerkung = customerOrder.Note;
            auftrag.Auftragtext.cHinweis = customerOrder.CustomerNote;
            auftrag.Auftragtext.Save();
          }
          if (customerOrder.Attributes.Any<CustomerOrderAttr>())
            this.SaveAttributes(customerOrder.Attributes, auftrag);
          // The order is saved through SaveAndDontConsiderReadOnly, not through the IstReadOnly
          // branch that the position saves in SaveItems use.
          auftrag.SaveAndDontConsiderReadOnly();
          DateTime? paymentDate = customerOrder.PaymentDate;
          if (paymentDate.HasValue)
          {
            paymentDate = customerOrder.PaymentDate;
            DateTime minValue = DateTime.MinValue;
            // A payment date of DateTime.MinValue counts as no date. Otherwise every payment of
            // the order gets that date, not just one of them.
            if ((paymentDate.HasValue ? new bool?(paymentDate.GetValueOrDefault() != minValue) : new bool?()).GetValueOrDefault())
            {
              foreach (cylatroZahlung zahlung in (IEnumerable<cylatroZahlung>) auftrag.Zahlungen)
              {
                paymentDate = customerOrder.PaymentDate;
                zahlung.dDatum = new DateTime?(paymentDate.Value);
                zahlung.Save();
              }
            }
          }
          int? negativ = new int?(0);
          // Cancels only when the shop reports "cancelled" and the order is not cancelled yet, has
          // no delivery notes and is on no pick list. The cancel goes through the sales action
          // service with reason Sonstiges and with no exceptions or settings.
          if (customerOrder.Status == "cancelled" && !auftrag.IstStorniert && !auftrag.Lieferscheine.Any<cylatroLieferschein>() && !auftrag.IstAufPicklisten)
          {
            this.Warn("Auftrag '" + customerOrder.OrderNumber + "' wird storniert.");
            AuftragStornoParameter parameter = new AuftragStornoParameter(new VerkaufAuftragKey(auftrag.kAuftrag), AuftragStornogrundKey.Sonstiges, AuftragStornoAusnahmen.Keine, AuftragStornoEinstellungen.Keine, "Connector Abgleich");
            this._verkaufAuftragActionService.Stornieren(parameter);
          }
          else
          {
            // Reached when no cancel was done. It returns if the shop still says "cancelled", for
            // example for an order that already has a delivery note, or if the order is not
            // cancelled. So the undo below runs only for a cancelled order that the shop no longer
            // reports as cancelled.
            if (!(customerOrder.Status != "cancelled") || !auftrag.IstStorniert)
              return;
            this.Warn("Auftragsstorno für '" + customerOrder.OrderNumber + "'  wird rückgängig gemacht.");
            int num = prireTec.BenutzerManager.Current.kAngemeldeterBenutzer;
            bool? force = new bool?(true);
            // The undo runs as the logged-in user with force set to true. The value written back
            // into negativ is not read afterwards.
            CYLATRO.Entities.StoredProcedures.Verkauf_spAuftragStornoEntfernen(new int?(auftrag.kAuftrag), new int?(num), force, ref negativ);
          }
        }
      }
      /// <summary>
      /// Writes a free position with article key 0, sort 1, zero VAT and zero net price. It is
      /// saved with Save directly, without the IstReadOnly branch used in SaveItems.
      /// </summary>
      private void CreateDummyPosition(cylatroAuftrag auftrag)
      {
        cylatroAuftragposition auftragposition = new cylatroAuftragposition();
        auftragposition.kAuftrag = auftrag.kAuftrag;
        auftragposition.kArtikel = new int?(0);
        auftragposition.nSort = 1;
        auftragposition.Positionstyp = Positionstyp.Freiposition;
        auftragposition.fMwSt = Decimal.Zero;
        auftragposition.fVkNetto = Decimal.Zero;
        auftragposition.cName = "Dummy-Position durch Auftragsimport";
        auftragposition.Save();
      }
      /// <summary>
      /// Returns 0 when no item has a positive VAT. Otherwise it groups the items by VAT, sums each
      /// group's net Price, and orders the groups by that sum, largest first.
      /// </summary>
      private static Decimal GetMehrwertsteuer(CustomerOrder customerOrder)
      {
        Decimal mehrwertsteuer = 0.0M;
        if (customerOrder.Items.Any<CustomerOrderItem>((Func<CustomerOrderItem, bool>) (item => item.Vat > Decimal.Zero)))
        {
          var source = (from item in customerOrder.Items
                        where (item.Vat > Decimal.Zero)
                        group item by item.Vat into gruppe
                        select new
                        {
                          Key = gruppe.Key,
                          Summe = gruppe.Sum<CustomerOrderItem>((Func<CustomerOrderItem, Decimal>) (g => g.Price))
                        }).OrderByDescending(g => g.Summe);
          // The two largest sums count as a tie when they differ by less than 0.009. A tie takes
          // the highest rate among all groups, not only those two. Example: 19% lines summing
          // 50.00 and 7% lines summing 50.00 give 19, while 19% at 30.00 and 7% at 80.00 give 7.
          if (source.Count() > 1 && Math.Abs(source.ElementAt(0).Summe - source.ElementAt(1).Summe) < 0.009M)
            mehrwertsteuer = source.OrderByDescending(item => item.Key).ElementAt(0).Key;
          else
            mehrwertsteuer = source.ElementAt(0).Key;
        }
        return mehrwertsteuer;
      }
      /// <summary>
      /// Ignores a null order and one that has no positive key.
      /// </summary>
      private void AuftragLöschen(cylatroAuftrag auftrag)
      {
        if (auftrag == null || auftrag.kAuftrag <= 0)
          return;
        // The external-invoice and read-only flags are cleared and saved before Delete is called.
        auftrag.nIstExterneRechnung = 0;
        auftrag.nIstReadOnly = 0;
        auftrag.Save();
        auftrag.Delete();
        // Afterwards it deletes only the first queue entry of action 2 for this shop that is named
        // tBestellung in any casing and points at this order through kOption1. If there is none,
        // nothing more happens.
        cylatroQueue first = cylatroQueueList.FindByAction(2).FirstOrDefault<cylatroQueue>((Func<cylatroQueue, bool>) (item => item.kShop == this._shop.kShop && string.Equals(item.cName, "tBestellung", StringComparison.CurrentCultureIgnoreCase) && item.kOption1 == auftrag.kAuftrag));
        if (first == null)
          return;
        first.Delete();
      }
      /// <summary>
      /// Returns null for a null address. Otherwise it builds a new billing address with a fresh
      /// Identity and the same name, contact and location fields.
      /// </summary>
      private CustomerOrderBillingAddress CopyFromShippingAddress(
        CustomerOrderShippingAddress shippingAddress)
      {
        CustomerOrderBillingAddress billingAddress1 = (CustomerOrderBillingAddress) null;
        if (shippingAddress != null)
        {
          CustomerOrderBillingAddress billingAddress2 = new CustomerOrderBillingAddress()
          {
            Id = new Identity(),
            City = shippingAddress.City,
            Company = shippingAddress.Company,
            CountryIso = shippingAddress.CountryIso,
            CustomerId = shippingAddress.CustomerId,
            DeliveryInstruction = shippingAddress.DeliveryInstruction,
            EMail = shippingAddress.EMail,
            ExtraAddressLine = shippingAddress.ExtraAddressLine,
            Fax = shippingAddress.Fax,
            FirstName = shippingAddress.FirstName,
            LastName = shippingAddress.LastName,
            Mobile = shippingAddress.Mobile,
            Phone = shippingAddress.Phone,
            Salutation = shippingAddress.Salutation,
            State = shippingAddress.State,
            Street = shippingAddress.Street,
            Title = shippingAddress.Title,
            ZipCode = shippingAddress.ZipCode
          };
          billingAddress1 = billingAddress2;
        }
        return billingAddress1;
      }
      /// <summary>
      /// Mirror of CopyFromShippingAddress: null gives null, and the same fields are copied into a
      /// new shipping address with a fresh Identity.
      /// </summary>
      private CustomerOrderShippingAddress CopyFromBillingAddress(
        CustomerOrderBillingAddress billingAddress)
      {
        CustomerOrderShippingAddress shippingAddress1 = (CustomerOrderShippingAddress) null;
        if (billingAddress != null)
        {
          CustomerOrderShippingAddress shippingAddress2 = new CustomerOrderShippingAddress()
          {
            Id = new Identity(),
            City = billingAddress.City,
            Company = billingAddress.Company,
            CountryIso = billingAddress.CountryIso,
            CustomerId = billingAddress.CustomerId,
            DeliveryInstruction = billingAddress.DeliveryInstruction,
            EMail = billingAddress.EMail,
            ExtraAddressLine = billingAddress.ExtraAddressLine,
            Fax = billingAddress.Fax,
            FirstName = billingAddress.FirstName,
            LastName = billingAddress.LastName,
            Mobile = billingAddress.Mobile,
            Phone = billingAddress.Phone,
            Salutation = billingAddress.Salutation,
            State = billingAddress.State,
            Street = billingAddress.Street,
            Title = billingAddress.Title,
            ZipCode = billingAddress.ZipCode
          };
          shippingAddress1 = shippingAddress2;
        }
        return shippingAddress1;
      }
      /// <summary>
      /// Picks one item and returns the tax class of the first stored tax rate within 0.009 of that
      /// item's VAT. An item with positive VAT and a product HostId comes first, then one with
      /// positive VAT and no HostId.
      /// </summary>
      private int GetSteuerklasse(CustomerOrder customerOrder)
      {
        int steuerklasse1 = 0;
        // Example: a shipping item at 19% without a HostId and an article at 7% with HostId 5 give
        // the class of the 7% rate here, because the item with a HostId is preferred.
        CustomerOrderItem position1 = customerOrder.Items.FirstOrDefault<CustomerOrderItem>((Func<CustomerOrderItem, bool>) (item =>
        {
          Decimal vat = item.Vat;
          Decimal num = 0.0M;
          if ((vat > num ? 1 : 0) == 0)
            return false;
          return item.ProductId.HostId > 0;
        }));
        if (position1 != null)
        {
          steuerklasse1 = this._steuersätze.FirstOrEmpty<cylatroSteuersatz>((Func<cylatroSteuersatz, bool>) (steuersatz => Math.Abs((Decimal) steuersatz.fSteuersatz - position1.Vat) < 0.009M)).kSteuerklasse;
        }
        else
        {
          CustomerOrderItem position2 = customerOrder.Items.FirstOrDefault<CustomerOrderItem>((Func<CustomerOrderItem, bool>) (item =>
          {
            if (item.Vat <= Decimal.Zero)
              return false;
            return item.ProductId.HostId <= 0;
          }));
          if (position2 != null)
            steuerklasse1 = this._steuersätze.FirstOrEmpty<cylatroSteuersatz>((Func<cylatroSteuersatz, bool>) (steuersatz => Math.Abs((Decimal) steuersatz.fSteuersatz - position2.Vat) < 0.009M)).kSteuerklasse;
        }
        // If no class above 0 was found, the first item with a HostId is used whatever its VAT.
        // Once such an item exists, items without a HostId are not tried, even if its rate matches
        // no tax class.
        if (steuerklasse1 <= 0)
        {
          CustomerOrderItem position3 = customerOrder.Items.FirstOrDefault<CustomerOrderItem>((Func<CustomerOrderItem, bool>) (item => item.ProductId.HostId > 0));
          if (position3 != null)
          {
            steuerklasse1 = this._steuersätze.FirstOrEmpty<cylatroSteuersatz>((Func<cylatroSteuersatz, bool>) (steuersatz => Math.Abs((Decimal) steuersatz.fSteuersatz - position3.Vat) < 0.009M)).kSteuerklasse;
          }
          else
          {
            CustomerOrderItem position4 = customerOrder.Items.FirstOrDefault<CustomerOrderItem>((Func<CustomerOrderItem, bool>) (item => item.ProductId.HostId <= 0));
            if (position4 != null)
              steuerklasse1 = this._steuersätze.FirstOrEmpty<cylatroSteuersatz>((Func<cylatroSteuersatz, bool>) (steuersatz => Math.Abs((Decimal) steuersatz.fSteuersatz - position4.Vat) < 0.009M)).kSteuerklasse;
          }
        }
        return steuerklasse1;
      }
      /// <summary>
      /// Uses the shipping country when a shipping address with a non-empty ISO code exists, and
      /// the billing country otherwise. BillingAddress is read first, so it must not be null. The
      /// chosen code goes through GetCorrectISO.
      /// </summary>
      private string GetCountryIso(CustomerOrder customerOrder)
      {
        string countryIso = customerOrder.BillingAddress.CountryIso;
        if (customerOrder.ShippingAddress != null && !string.IsNullOrEmpty(customerOrder.ShippingAddress.CountryIso))
          countryIso = customerOrder.ShippingAddress.CountryIso;
        return this.GetCorrectISO(countryIso);
      }
      /// <summary>
      /// Nothing is written for an order key that is not positive. The same key fills both
      /// kInetBestellung and kBestellung, and the bank and card fields are copied as the shop sent
      /// them.
      /// </summary>
      private void SavePaymentInfo(CustomerOrderPaymentInfo paymentInfo, int kBestellung)
      {
        if (kBestellung <= 0)
          return;
        cylatroInetzahlungsinfo inetzahlungsinfo = new cylatroInetzahlungsinfo()
        {
          kInetZahlungsInfo = 99999,
          kInetBestellung = kBestellung,
          kBestellung = kBestellung,
          kShop = this._shop.kShop,
          cBankName = paymentInfo.BankName,
          cBLZ = paymentInfo.BankCode,
          cKontoNr = paymentInfo.AccountNumber,
          cKartenNr = paymentInfo.CreditCardNumber,
          cGueltigkeit = paymentInfo.CreditCardExpiration,
          cKartenTyp = paymentInfo.CreditCardType,
          cInhaber = paymentInfo.AccountHolder,
          cIBAN = paymentInfo.Iban,
          cBIC = paymentInfo.Bic
        };
        inetzahlungsinfo.Save();
      }
      /// <summary>
      /// True when Verkauf.tAuftrag holds no order for the current shop. The shop key is built into
      /// the query text, and the count is parsed as an int.
      /// </summary>
      private bool IsFirstPull()
      {
        string str = "SELECT COUNT(*) \r\n                                                        FROM Verkauf.tAuftrag\r\n                                                        WHERE tAuftrag.kShop = " + this._shop.kShop.ToString();
        return int.Parse(DB.getScalar(str, Array.Empty<pelriTix>())) <= 0;
      }
      private void SaveAttributes(
        IEnumerable<CustomerOrderAttr> attributes,
        cylatroAuftrag auftrag)
      {
        // Hands the attributes to _attributeSaver together with the current shop and the order
        // key.
        this._attributeSaver.SaveCustomerOrderAttributes(attributes, this._shop, auftrag.kAuftrag);
      }
      /// <summary>
      /// Candidates come from the customer data with the same e-mail. The first one is taken whose
      /// last name, city and zip code match case-sensitively after GetStringValue and whose street
      /// matches after PuzzleStreet on both sides. Returns null when none matches or its kKunde is
      /// not positive.
      /// </summary>
      private cylatroKunde TryGetKunde(CustomerOrderBillingAddress customer)
      {
        cylatroLvkundendaten first = cylatroLvkundendatenList.FindByMail(customer.EMail).FirstOrDefault<cylatroLvkundendaten>((Func<cylatroLvkundendaten, bool>) (item =>
        {
          if (string.Equals(this.GetStringValue(item.cName), this.GetStringValue(customer.LastName)) && string.Equals(this.GetStringValue(item.cOrt), this.GetStringValue(customer.City)) && string.Equals(this.GetStringValue(item.cPLZ), this.GetStringValue(customer.ZipCode)))
            return string.Equals(this.PuzzleStreet(this.GetStringValue(item.cStrasse)), this.PuzzleStreet(this.GetStringValue(customer.Street)));
          return false;
        }));
        return first != null && first.kKunde > 0 ? new cylatroKunde(first.kKunde) : (cylatroKunde) null;
      }
      /// <summary>
      /// Searches only the current shop's internet customers. It uses the same name, city, zip and
      /// street rules as TryGetKunde and also compares the e-mail, ignoring case. Returns null when
      /// none matches.
      /// </summary>
      private cylatroInetkunde TryGetInetKunde(CustomerOrderBillingAddress customer)
      {
        return cylatroInetkundeList.FindByShop(this._shop.kShop).FirstOrDefault<cylatroInetkunde>((Func<cylatroInetkunde, bool>) (item => string.Equals(this.GetStringValue(item.cNachname), this.GetStringValue(customer.LastName)) && string.Equals(this.GetStringValue(item.cStadt), this.GetStringValue(customer.City)) && string.Equals(this.GetStringValue(item.cPLZ), this.GetStringValue(customer.ZipCode)) && string.Equals(this.PuzzleStreet(this.GetStringValue(item.cStrasse)), this.PuzzleStreet(this.GetStringValue(customer.Street))) && string.Equals(this.GetStringValue(item.cMail), this.GetStringValue(customer.EMail), StringComparison.OrdinalIgnoreCase)));
      }
    }
}
