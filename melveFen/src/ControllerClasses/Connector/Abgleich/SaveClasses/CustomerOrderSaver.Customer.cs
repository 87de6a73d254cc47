/*
 * Turns the customer data of an incoming shop order into a stored customer. SaveCustomer first
 * resolves a key for the shop-side customer record. That key is the order's host id when a link
 * row ties it to the current shop, otherwise a match found through the billing address, otherwise
 * a new record created from that address. When the link row has no customer yet, a customer is
 * matched by e-mail or created from the shop-side record. Its named attributes are copied as own
 * fields, the link is bound to the customer and the shop-side record is deleted. All lookups and
 * new link rows are scoped to the shop in _shop.
 */
using System;
using System.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using cyteVo.enums;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

/// <summary>
/// Saves customer orders and their customers into the database.
/// </summary>
public partial class CustomerOrderSaver : EntitySaver
{
    /// <summary>
    /// Returns the shop-side customer key for a billing address, or 0 when neither a shop-side
    /// record nor a customer matches it. A matched customer without a link row for the current shop
    /// gets one created, so the returned key is then newly drawn.
    /// </summary>
    private int TryGetInetKundeKey(CustomerOrderBillingAddress billingAddress)
    {
        var key = 0;
        var inetKunde = TryGetInetKunde(billingAddress);
        if (inetKunde == null)
        {
            var customer = TryGetKunde(billingAddress);
            if (customer != null)
            {
                var customerShop =
                    cylatroInetkundeshopList.FindByKunde(customer.kKunde).FirstOrDefault(item => item.kShop == _shop.kShop);
                if (customerShop == null)
                {
                    key = SaveInetKundeShop(customer.kKunde);
                }
                else
                {
                    key = customerShop.kInetKunde;
                }
            }
        }
        else
        {
            key = inetKunde.kInetKunde;
        }

        return key;
    }

    private cylatroKunde SaveCustomer(CustomerOrder order, out cylatroInetkundeshop inetkundeshop)
    {
        var kKunde = 0;

        inetkundeshop = null;
        int inetKundeKey;
        // The host id is used only if a link row already ties it to the current shop; a host id of
        // 0, or one known only to another shop, falls back to the billing-address lookup.
        if (order.CustomerId.HostId > 0
            &&
            cylatroInetkundeshopList.FindByInetKunde(order.CustomerId.HostId)
                .FirstOrDefault(gus => gus.kShop == _shop.kShop) != null)
        {
            inetKundeKey = order.CustomerId.HostId;
        }
        else
        {
            inetKundeKey = TryGetInetKundeKey(order.BillingAddress);
        }

        // Nothing matched, so a new shop-side record is created from the billing address; without
        // an address the key stays at or below 0 and the method returns a customer built from key
        // 0.
        if (inetKundeKey <= 0 && order.BillingAddress != null)
        {
            inetKundeKey = SaveInetKundeFromBillingAdress(order.BillingAddress);
        }

        if (inetKundeKey > 0)
        {
            // Takes a link row for this key that already carries a customer key; the filter checks
            // only the customer key, not the shop. If no row qualifies, the row read below has no
            // customer and the following branch finds or creates one.
            inetkundeshop =
                cylatroInetkundeshopList.FindByInetKunde(inetKundeKey).FirstOrEmpty(gut => gut.kKunde > 0);
            if (inetkundeshop.kKunde <= 0)
            {
                var inetKunde = new cylatroInetkunde(inetKundeKey, _shop.kShop);

                // An existing customer with the same e-mail is reused; an empty or unknown address
                // yields a customer with key 0, which leads to creating a new one.
                var kunde = TryGetKundeByEMail(inetKunde.cMail);
                if (kunde.kKunde <= 0)
                {
                    // The customer number comes from spGetNextNummer, and the creation date is the
                    // link row's dKundeSeit when it parses, otherwise now. Company, street and the
                    // phone-type fields are cut to 128, 255 and 30 characters, and an empty origin
                    // falls back to the shop name.
                    kunde = new cylatroKunde
                    {
                        cKundenNr = DB.getScalar("EXEC [spGetNextNummer] @cName = 'Kunde', @kFirma = 0, @nNoUpdate = 0"),
                        dErstellt = DateTime.TryParse(inetkundeshop.dKundeSeit, out var dt) ? dt : DateTime.Now,
                        kInetKunde = inetKundeKey,
                        cFirma = ConnectorSpecialValueGetter.Instance.CutString(inetKunde.cFirma, 128),
                        cAnrede = inetKunde.cAnrede,
                        cTitel = inetKunde.cTitel,
                        cVorname = inetKunde.cVorname,
                        cName = inetKunde.cNachname,
                        cStrasse = ConnectorSpecialValueGetter.Instance.CutString(inetKunde.cStrasse, 255),
                        cPLZ = inetKunde.cPLZ,
                        cOrt = inetKunde.cStadt,
                        cLand = inetKunde.cLand,
                        cTel = ConnectorSpecialValueGetter.Instance.CutString(inetKunde.cTel, 30),
                        cFax = ConnectorSpecialValueGetter.Instance.CutString(inetKunde.cFax, 30),
                        cEMail = inetKunde.cMail,
                        cMobil = ConnectorSpecialValueGetter.Instance.CutString(inetKunde.cMobil, 30),
                        fRabatt = inetKunde.fRabatt,
                        cUSTID = inetKunde.cUSTID,
                        cNewsletter = inetKunde.cNewsletter,
                        cZusatz = inetKunde.cZusatz,
                        cAdressZusatz = inetKunde.cAdressZusatz,
                        cGeburtstag = inetKunde.cGeburtstag,
                        cWWW = inetKunde.cWWW,
                        cSperre = "N",
                        kKundenGruppe = inetKunde.kKundenGruppe,
                        kSprache = inetKunde.kSprache,
                        cISO = inetKunde.Land.cISO,
                        cBundesland = inetKunde.cBundesland,
                        cHerkunft = string.IsNullOrEmpty(inetKunde.cHerkunft) ? _shop.cName : inetKunde.cHerkunft,
                        IstKassenkunde = false
                    };
                    // A shop-side record without a customer group gets the group flagged as
                    // standard.
                    if (kunde.kKundenGruppe <= 0)
                    {
                        kunde.kKundenGruppe = cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
                    }

                    kunde.Save();
                    // Runs after Save so the notification carries the new customer's key, with all
                    // detail categories.
                    cyteVo.cyteVo.NotifyReceiver(new cylatroKundendetails(kunde.kKunde), (int)cyteVo.enums.CustomerDetails.CatAll,
                        NotifyArguments.Live);
                }


                // Only attributes with both a non-blank name and a non-blank value are written,
                // each as an own field of the resolved customer, whether that customer was just
                // created or matched by e-mail.
                foreach (var attribut in cylatroInetkundenattributeList.FindByInetKunde(inetKundeKey).Where(attribute =>
                             !string.IsNullOrWhiteSpace(attribute.cName) && !string.IsNullOrWhiteSpace(attribute.cValue)))
                {
                    CYLATRO.Entities.StoredProcedures.Kunde_spKundenEigenesFeldCreateOrUpdate([new()
                    {
                        kKunde = kunde.kKunde,
                        cKey = attribut.cName,
                        cValue = attribut.cValue
                    }], 12);
                }


                // Binds the link row to the customer and the current shop, taking registration
                // state and shop customer number from the shop-side record. That record is deleted
                // afterwards, so everything needed from it must be read before this point.
                inetkundeshop.kInetKunde = inetKundeKey;
                inetkundeshop.kKunde = kunde.kKunde;
                inetkundeshop.IstRegistriert = inetKunde.IstRegistriert;
                inetkundeshop.cShopKundenNr = inetKunde.cKundenNr;
                inetkundeshop.kKundenGruppe = kunde.kKundenGruppe;
                inetkundeshop.kShop = _shop.kShop;
                inetkundeshop.Save();
                inetKunde.Delete();
            }

            // Holds either the customer already linked or the one just bound; the returned object
            // is loaded by this key.
            kKunde = inetkundeshop.kKunde;
        }

        return new cylatroKunde(kKunde);
    }

    /// <summary>
    /// Loads the customer of the first customer data row with this e-mail; a null, empty or
    /// unmatched address returns a new, unsaved customer object.
    /// </summary>
    private cylatroKunde TryGetKundeByEMail(string email)
    {
        var result = new cylatroKunde();
        if (!string.IsNullOrEmpty(email))
        {
            var kunde = cylatroLvkundendatenList.FindByMail(email).FirstOrDefault();
            if (kunde != null)
            {
                result = new cylatroKunde(kunde.kKunde);
            }
        }

        return result;
    }

    /// <summary>
    /// Creates an inactive shop-side customer from the billing address with a fresh tInetKunde key
    /// and the shop's standard group. It then links the record to the current shop and returns the
    /// key.
    /// </summary>
    private int SaveInetKundeFromBillingAdress(CustomerOrderBillingAddress billingAddress)
    {
        var kunde = new cylatroInetkunde
        {
            kShop = _shop.kShop,
            kKundenGruppe =
                _shop.Kundengruppen.FirstOrEmpty(kg => kg.IstStandard).kKundenGruppe,
            cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(billingAddress.Salutation),
            cVorname = billingAddress.FirstName,
            cNachname = billingAddress.LastName,
            cFirma = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Company, 128),
            cStrasse = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Street, 255),
            cPLZ = billingAddress.ZipCode,
            cStadt = billingAddress.City,
            cFax = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Fax, 30),
            cMail = billingAddress.EMail,
            cTitel = billingAddress.Title,
            cAdressZusatz = billingAddress.ExtraAddressLine,
            IstAktiv = false,
            cBundesland = billingAddress.State,
            cZusatz = billingAddress.DeliveryInstruction,
            cLand = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cName,
            kInetKunde = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tInetKunde" })),
            cUSTID = billingAddress.VatNumber
        };
        // An empty phone or mobile number keeps the value the new record already holds; both
        // fields are cut to 30 characters.
        kunde.cTel = ConnectorSpecialValueGetter.Instance.CutString(
            string.IsNullOrEmpty(billingAddress.Phone) ? kunde.cTel : billingAddress.Phone, 30);
        kunde.cMobil = ConnectorSpecialValueGetter.Instance.CutString(
            string.IsNullOrEmpty(billingAddress.Mobile) ? kunde.cMobil : billingAddress.Mobile, 30);
        kunde.Save();
        SaveInetKundeShop(kunde);
        return kunde.kInetKunde;
    }

    /// <summary>
    /// Creates a link row for an existing customer in the current shop and returns its key. Keys
    /// are drawn from the tInetKunde sequence until one is not already used by a link row of this
    /// shop, so a key used by another shop can still be returned.
    /// </summary>
    private int SaveInetKundeShop(int kKunde)
    {
        var key = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tInetKunde" }));
        while (cylatroInetkundeshopList.FindByInetKunde(key)
            .Any(item => item.kShop == _shop.kShop))
        {
            key = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tInetKunde" }));
        }

        var kundeShop = new cylatroInetkundeshop()
        {
            kInetKunde = key,
            kShop = _shop.kShop,
            kKunde = kKunde,
            cShopKundenNr = "",
            IstRegistriert = false,
            kKundenGruppe = drameTorkundengruppeList.FindByStandard(true)
                .FirstOrEmpty(item => item.kWebShop == _shop.kShop).kKundenGruppe
        };
        kundeShop.Save();
        return kundeShop.kInetKunde;
    }

    /// <summary>
    /// Adds a link row for the record in the current shop only if none exists yet; an existing row
    /// is left unchanged, and nothing is saved when either key is 0 or less.
    /// </summary>
    private void SaveInetKundeShop(cylatroInetkunde kunde)
    {
        var shop = cylatroInetkundeshopList.FindByInetKunde(kunde.kInetKunde)
                       .FirstOrDefault(item => item.kShop == _shop.kShop) ??
                   new cylatroInetkundeshop();
        if (shop.kShop <= 0 && kunde.kInetKunde > 0 && _shop.kShop > 0)
        {
            shop.kInetKunde = kunde.kInetKunde;
            shop.kKundenGruppe = kunde.kKundenGruppe;
            shop.kShop = _shop.kShop;
            shop.cShopKundenNr = kunde.cKundenNr;
            shop.Save();
        }
    }
}
