/*
 * Saves a batch of incoming shop customers for the shop held in _shop and returns acknowledgement
 * data that pairs each newly resolved host key with the customer's endpoint id. Save drives the
 * loop. A customer without a host id is matched first against this shop's shop-customer rows,
 * which are loaded once, and then against stored customer data found by mail. Only when both fail
 * is a new shop customer built by SaveInetKundenData, given a free key, and saved with its shop
 * link and attributes. A customer with a host id is mapped to a customer key and updated only when
 * the stored mail matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Kunde;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using static CYLATRO.Entities.StoredProcedures;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;

public class CustomerSaver : EntitySaver
{
    public CustomerSaver()
    {
    }

    /// <summary>
    /// Adds an ack entry only for customers that arrive with HostId 0; updated customers add none.
    /// As a side effect it writes the resolved key into customer.Id.HostId and may clear
    /// customer.VatNumber.
    /// </summary>
    internal AckData Save(List<Customer> customers)
    {
        AckData ackData = new AckData();
        // The connection stays open for the whole batch and is disposed once the loop ends.
        using (DatabaseConnection databaseConnection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            // Loads every shop customer of this shop once, so the whole batch is matched against
            // memory. Customers created further on in this loop are added to this list, so equal
            // customers later in the same batch match them.
            IList<InetKunde> inetkunden = databaseConnection.Query<InetKunde>($@"
SELECT
	tinetkunde.kInetkunde,
	tinetkunde.kShop,
	tinetkunde.cNachname,
	tinetkunde.cStadt,
	tinetkunde.cPLZ,
	tinetkunde.cStrasse,
	tinetkunde.cMail
FROM dbo.tinetkunde
WHERE kShop = {_shop!.kShop}");
            foreach (Customer customer in customers)
            {
                string invalidMessage;
                // An over-long VAT number is dropped rather than shortened, so a 22-character
                // value becomes "" before any later cut to 20 could apply.
                if (customer.VatNumber is { Length: > 20 })
                {
                    Warn(string.Concat("Kunde ", customer.CustomerNumber, " hat ungültige USt-IdNr. Die USt-IdNr wird nicht übernommen."));
                    customer.VatNumber = "";
                }

                // A length problem only produces a warning; the customer is still matched and
                // saved.
                if (!customer.StringLengthsAreValid(out invalidMessage))
                {
                    Warn(string.Concat("Kunde ", customer.CustomerNumber, " - ", invalidMessage));
                }

                if (customer.Id.HostId == 0)
                {
                    // A result of 0 means neither a cached shop customer nor a stored customer
                    // matched.
                    int kInetkunde = TryGetInetKundeKey(customer, inetkunden);
                    if (kInetkunde == 0)
                    {
                        cylatroInetkunde cylatroInetkunde = SaveInetKundenData(customer);
                        // The new entity needs a key that no shop customer of this shop already
                        // uses. If its key is not positive or is taken, keys are drawn from
                        // spGetAndUpdatePK until a free one comes back; the do-while makes sure at
                        // least one draw happens.
                        if (cylatroInetkunde.kInetKunde <= 0 || cylatroInetkundeList.FindByInetKunde(cylatroInetkunde.kInetKunde).Any((cylatroInetkunde item) => item.kShop == _shop!.kShop))
                        {
                            do
                            {
                                cylatroInetkunde.kInetKunde = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tInetKunde"));
                            }
                            while (cylatroInetkundeList.FindByInetKunde(cylatroInetkunde.kInetKunde).Any((cylatroInetkunde item) => item.kShop == _shop!.kShop));
                        }

                        // The save comes after the key is settled, because the shop link and the
                        // attributes saved next use kInetKunde.
                        cylatroInetkunde.Save();
                        SaveInetKundeShop(customer, cylatroInetkunde);
                        if (customer.Attributes.Any())
                        {
                            SaveAttributes(customer.Attributes, cylatroInetkunde);
                        }

                        kInetkunde = cylatroInetkunde.kInetKunde;
                        // Adding the new row to the cached list lets an equal customer later in
                        // the same batch match it instead of creating a second record.
                        inetkunden.Add(new InetKunde
                        {
                            kInetkunde = cylatroInetkunde.kInetKunde,
                            kShop = _shop!.kShop,
                            cNachname = cylatroInetkunde.cNachname,
                            cStadt = cylatroInetkunde.cStadt,
                            cPLZ = cylatroInetkunde.cPLZ,
                            cStrasse = cylatroInetkunde.cStrasse,
                            cMail = cylatroInetkunde.cMail
                        });
                    }

                    // Whether found or created, the key is written back and acknowledged with the
                    // endpoint id.
                    customer.Id.HostId = kInetkunde;
                    ackData.Add(customer.EntityType, kInetkunde, customer.Id.EndpointId);
                }
                else
                {
                    // A known host id is mapped to a customer key for this shop; if the result is
                    // 0 or negative, nothing is saved for this customer.
                    int customerKey = ConnectorSpecialValueGetter.Instance.GetCustomerKey(customer.Id.HostId, _shop!.kShop);
                    if (customerKey > 0)
                    {
                        cylatroKunde cylatroKunde = UpdateKunde(customer, customerKey);
                        // Save and notification also run when UpdateKunde left the entity
                        // unchanged because the mails differed.
                        cylatroKunde.Save();
                        cyteVo.cyteVo.NotifyReceiver(new cylatroKundendetails(cylatroKunde.kKunde));
                        // This uses the same mail test as UpdateKunde, so attributes are written
                        // only when the fields were actually overwritten.
                        if (customer.Attributes.Any() && cylatroKunde.cEMail.Trim().Equals(customer.EMail.Trim(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            SaveKundeAttributes(customer.Attributes, cylatroKunde);
                        }
                    }
                }

                // Raised once for every customer, whichever branch ran.
                OnEntitySaved(null, null);
            }
        }

        return ackData;
    }

    /// <summary>
    /// Turns null into "" and trims, so the result is never null and callers can compare with
    /// string.Equals directly.
    /// </summary>
    private string? GetStringValue(string? value)
    {
        if (value == null)
        {
            value = "";
        }

        return value.Trim();
    }

    /// <summary>
    /// Tries two sources in order: the cached shop-customer rows, then stored customer data.
    /// Returns 0 only when both fail.
    /// </summary>
    private int TryGetInetKundeKey(Customer customer, IList<InetKunde> inetkunden)
    {
        int num = 0;
        InetKunde inetKunde = TryGetInetKunde(customer, inetkunden);
        if (inetKunde == null)
        {
            cylatroKunde cylatroKunde = TryGetKunde(customer);
            if (cylatroKunde != null)
            {
                // A matched customer reuses its existing link to this shop. If it has none, the
                // int overload of SaveInetKundeShop creates a link and returns the new key.
                num = cylatroInetkundeshopList.FindByKunde(cylatroKunde.kKunde).FirstOrDefault((cylatroInetkundeshop item) => item.kShop == _shop!.kShop)?.kInetKunde ?? SaveInetKundeShop(customer, cylatroKunde.kKunde);
            }
        }
        else
        {
            num = inetKunde.kInetkunde;
        }

        return num;
    }

    private cylatroKunde? TryGetKunde(Customer customer)
    {
        // Candidates come from a mail lookup and are then compared ordinally on trimmed last name,
        // city and zip, and on the street with its last word removed. The first candidate that
        // fits is used, and a kKunde of 0 or less counts as no match.
        cylatroLvkundendaten? cylatroLvkundendaten = cylatroLvkundendatenList.FindByMail(customer.EMail).FirstOrDefault((cylatroLvkundendaten item) => string.Equals(GetStringValue(item.cName), GetStringValue(customer.LastName)) && string.Equals(GetStringValue(item.cOrt), GetStringValue(customer.City)) && string.Equals(GetStringValue(item.cPLZ), GetStringValue(customer.ZipCode)) && string.Equals(PuzzleStreet(GetStringValue(item.cStrasse)), PuzzleStreet(GetStringValue(customer.Street))));
        if (cylatroLvkundendaten != null && cylatroLvkundendaten.kKunde > 0)
        {
            return new cylatroKunde(cylatroLvkundendaten.kKunde);
        }

        return null;
    }

    private InetKunde TryGetInetKunde(Customer customer, IList<InetKunde> inetkunden)
    {
        // All five fields must agree after trimming. Only the mail ignores case (ordinal); the
        // others are case-sensitive. The first matching row wins.
        return inetkunden.FirstOrDefault((InetKunde item) => string.Equals(GetStringValue(item.cNachname), GetStringValue(customer.LastName)) && string.Equals(GetStringValue(item.cStadt), GetStringValue(customer.City)) && string.Equals(GetStringValue(item.cPLZ), GetStringValue(customer.ZipCode)) && string.Equals(PuzzleStreet(GetStringValue(item.cStrasse)), PuzzleStreet(GetStringValue(customer.Street))) && string.Equals(GetStringValue(item.cMail), GetStringValue(customer.EMail), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Drops everything from the last space on, so "Am Markt 3a" and "Am Markt 5" both become "Am
    /// Markt" and compare equal. A street with no space, such as "Hauptstr.12", is kept whole.
    /// </summary>
    private string PuzzleStreet(string? street)
    {
        if (string.IsNullOrEmpty(street))
        {
            return string.Empty;
        }

        int num = street.LastIndexOf(" ", StringComparison.Ordinal);
        if (num > 0)
        {
            street = street.Substring(0, num);
        }

        return street.Trim();
    }

    private void SaveKundeAttributes(IEnumerable<CustomerAttr> attributes, cylatroKunde kunde)
    {
        foreach (CustomerAttr attribute in attributes)
        {
            // Issues one call per attribute, each with a single-row list.
            Kunde_spKundenEigenesFeldCreateOrUpdate([
                new()
                {
                    kKunde = kunde.kKunde,
                    cKey = attribute.Key,
                    cValue = attribute.Value
                }
            ], 12);
        }
    }

    /// <summary>
    /// Loads the customer by key and overwrites its fields only when the stored mail equals the
    /// incoming one, trimmed and compared case-insensitively in the current culture. Otherwise it
    /// warns and returns the entity unchanged. It does not save; the caller does that.
    /// </summary>
    private cylatroKunde UpdateKunde(Customer customer, int kKunde)
    {
        cylatroKunde cylatroKunde = new cylatroKunde(kKunde);
        if (cylatroKunde.cEMail.Trim().Equals(customer.EMail.Trim(), StringComparison.CurrentCultureIgnoreCase))
        {
            cylatroKunde.cKundenNr = customer.CustomerNumber;
            cylatroKunde.cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(customer.Salutation);
            cylatroKunde.cVorname = customer.FirstName;
            cylatroKunde.cName = customer.LastName;
            // Company is cut to 128 characters; phone, fax and mobile to 30; the VAT id to 20.
            cylatroKunde.cFirma = ConnectorSpecialValueGetter.Instance.CutString(customer.Company, 128);
            cylatroKunde.cStrasse = customer.Street;
            cylatroKunde.cPLZ = customer.ZipCode;
            cylatroKunde.cOrt = customer.City;
            cylatroKunde.cTel = ConnectorSpecialValueGetter.Instance.CutString(customer.Phone, 30);
            cylatroKunde.cFax = ConnectorSpecialValueGetter.Instance.CutString(customer.Fax, 30);
            cylatroKunde.cEMail = customer.EMail;
            cylatroKunde.fRabatt = customer.Discount;
            cylatroKunde.cUSTID = ConnectorSpecialValueGetter.Instance.CutString(customer.VatNumber, 20);
            cylatroKunde.cTitel = customer.Title;
            cylatroKunde.IstNewsletterAktiv = customer.HasNewsletterSubscription;
            cylatroKunde.cAdressZusatz = customer.ExtraAddressLine;
            cylatroKunde.cWWW = customer.WebsiteUrl;
            cylatroKunde.cMobil = ConnectorSpecialValueGetter.Instance.CutString(customer.Mobile, 30);
            cylatroKunde.cBundesland = customer.State;
            // An empty origin falls back to the shop's name.
            cylatroKunde.cHerkunft = (string.IsNullOrEmpty(customer.Origin) ? _shop!.cName : customer.Origin);
            cylatroKunde.cZusatz = customer.DeliveryInstruction;
            cylatroKunde.kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(customer.LanguageISO);
            cylatroKunde.cISO = ConnectorSpecialValueGetter.Instance.GetCountry(customer.CountryIso).cISO;
            cylatroKunde.cLand = ConnectorSpecialValueGetter.Instance.GetCountry(customer.CountryIso).cName;
            // Without a birthday the stored value is kept; a given one is written in the current
            // culture's short date format.
            if (customer.Birthday.HasValue)
            {
                cylatroKunde.cGeburtstag = customer.Birthday.Value.ToShortDateString();
            }
        }
        else
        {
            // Names each side by customer number, or by mail when the number is empty.
            Warn($"Import von Kunde '{(string.IsNullOrEmpty(customer.CustomerNumber) ? customer.EMail : customer.CustomerNumber)}' nicht durchgeführt, da der übergebene Key bereits dem Kunden '{(string.IsNullOrEmpty(cylatroKunde.cKundenNr) ? cylatroKunde.cEMail : cylatroKunde.cKundenNr)}' zugeordnet ist.");
        }

        return cylatroKunde;
    }

    /// <summary>
    /// Reuses this shop's existing link for the shop customer or creates one, then overwrites the
    /// customer-since date, shop customer number, registration flag and customer group before
    /// saving. A missing CreationDate is stored as "".
    /// </summary>
    private void SaveInetKundeShop(Customer customer, cylatroInetkunde kunde)
    {
        cylatroInetkundeshop cylatroInetkundeshop = kunde.Shopzuordnungen.FirstOrDefault((cylatroInetkundeshop item) => item.kShop == _shop!.kShop);
        if (cylatroInetkundeshop == null)
        {
            cylatroInetkundeshop = new cylatroInetkundeshop
            {
                kInetKunde = kunde.kInetKunde,
                kShop = _shop!.kShop
            };
        }

        cylatroInetkundeshop.dKundeSeit = customer.CreationDate?.ToShortDateString() ?? "";
        cylatroInetkundeshop.cShopKundenNr = customer.CustomerNumber;
        cylatroInetkundeshop.IstRegistriert = customer.HasCustomerAccount;
        cylatroInetkundeshop.kKundenGruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(customer.CustomerGroupId.EndpointId, _shop!.kShop);
        cylatroInetkundeshop.Save();
    }

    /// <summary>
    /// Draws keys from spGetAndUpdatePK until one is not yet linked to this shop, then links it to
    /// the existing customer kKunde. Unlike the other overload, this one sets no customer-since
    /// date.
    /// </summary>
    private int SaveInetKundeShop(Customer customer, int kKunde)
    {
        int num = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tInetKunde"));
        while (cylatroInetkundeshopList.FindByInetKunde(num).Any((cylatroInetkundeshop item) => item.kShop == _shop!.kShop))
        {
            num = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tInetKunde"));
        }

        cylatroInetkundeshop cylatroInetkundeshop = new cylatroInetkundeshop
        {
            kInetKunde = num,
            kShop = _shop!.kShop,
            kKunde = kKunde,
            cShopKundenNr = customer.CustomerNumber,
            IstRegistriert = customer.HasCustomerAccount,
            kKundenGruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(customer.CustomerGroupId.EndpointId, _shop!.kShop)
        };
        cylatroInetkundeshop.Save();
        return cylatroInetkundeshop.kInetKunde;
    }

    private void SaveAttributes(IEnumerable<CustomerAttr> attributes, cylatroInetkunde inetKunde)
    {
        // Only attributes of this shop are considered; incoming keys are matched to them by exact
        // name.
        List<cylatroInetkundenattribute> list = inetKunde.Kundenattribute.Where((cylatroInetkundenattribute item) => item.kShop == _shop!.kShop).ToList();
        foreach (CustomerAttr customerAttribute in attributes)
        {
            // A matching attribute gets its value overwritten; otherwise a new one is created for
            // this shop customer and shop.
            cylatroInetkundenattribute cylatroInetkundenattribute = list.FirstOrDefault((cylatroInetkundenattribute item) => item.cName == customerAttribute.Key);
            if (cylatroInetkundenattribute == null)
            {
                cylatroInetkundenattribute = new cylatroInetkundenattribute
                {
                    cName = customerAttribute.Key,
                    kInetKunde = inetKunde.kInetKunde,
                    kShop = _shop!.kShop
                };
            }

            cylatroInetkundenattribute.cValue = customerAttribute.Value;
            cylatroInetkundenattribute.Save();
        }
    }

    /// <summary>
    /// Builds an unsaved shop customer from the incoming data. kInetKunde is not set here; Save
    /// assigns or checks it before saving.
    /// </summary>
    private cylatroInetkunde SaveInetKundenData(Customer customer)
    {
        cylatroInetkunde cylatroInetkunde = new cylatroInetkunde();
        cylatroInetkunde.kShop = _shop!.kShop;
        cylatroInetkunde.cKundenNr = customer.CustomerNumber;
        cylatroInetkunde.cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(customer.Salutation);
        cylatroInetkunde.cVorname = customer.FirstName;
        cylatroInetkunde.cNachname = customer.LastName;
        cylatroInetkunde.cFirma = ConnectorSpecialValueGetter.Instance.CutString(customer.Company, 128);
        cylatroInetkunde.cStrasse = customer.Street;
        cylatroInetkunde.cPLZ = customer.ZipCode;
        cylatroInetkunde.cStadt = customer.City;
        cylatroInetkunde.cTel = ConnectorSpecialValueGetter.Instance.CutString(customer.Phone, 30);
        cylatroInetkunde.cFax = ConnectorSpecialValueGetter.Instance.CutString(customer.Fax, 30);
        cylatroInetkunde.cMail = customer.EMail;
        cylatroInetkunde.fRabatt = customer.Discount;
        cylatroInetkunde.cUSTID = ConnectorSpecialValueGetter.Instance.CutString(customer.VatNumber, 20);
        cylatroInetkunde.cTitel = customer.Title;
        cylatroInetkunde.IstNewsletterAktiv = customer.HasNewsletterSubscription;
        cylatroInetkunde.IstRegistriert = customer.HasCustomerAccount;
        cylatroInetkunde.cAdressZusatz = customer.ExtraAddressLine;
        cylatroInetkunde.cWWW = customer.WebsiteUrl;
        cylatroInetkunde.cMobil = ConnectorSpecialValueGetter.Instance.CutString(customer.Mobile, 30);
        // New shop customers always start inactive.
        cylatroInetkunde.IstAktiv = false;
        cylatroInetkunde.cBundesland = customer.State;
        cylatroInetkunde.cHerkunft = (string.IsNullOrEmpty(customer.Origin) ? _shop!.cName : customer.Origin);
        cylatroInetkunde.cZusatz = customer.DeliveryInstruction;
        cylatroInetkunde.kSprache = ConnectorSpecialValueGetter.Instance.GetLanguageKey(customer.LanguageISO);
        cylatroInetkunde.cLand = ConnectorSpecialValueGetter.Instance.GetCountry(customer.CountryIso).cName;
        cylatroInetkunde.kKundenGruppe = ConnectorSpecialValueGetter.Instance.GetCustomerGroupKey(customer.CustomerGroupId.EndpointId, _shop!.kShop);
        // Both variables refer to the same object, so the birthday is set on the entity that was
        // filled above.
        cylatroInetkunde cylatroInetkunde2 = cylatroInetkunde;
        if (customer.Birthday.HasValue)
        {
            cylatroInetkunde2.cGeburtstag = customer.Birthday.Value.ToShortDateString();
        }

        return cylatroInetkunde2;
    }

    /// <summary>
    /// Row shape for the query in Save. The Column attributes map each property to the selected
    /// column of the same name, and the instance also serves as an in-memory entry for customers
    /// created during the batch.
    /// </summary>
    public class InetKunde
    {
        [Column("kInetkunde")]
        public int kInetkunde { get; set; }

        [Column("kShop")]
        public int kShop { get; set; }

        [Column("cNachname")]
        public string? cNachname { get; set; }

        [Column("cStadt")]
        public string? cStadt { get; set; }

        [Column("cPLZ")]
        public string? cPLZ { get; set; }

        [Column("cStrasse")]
        public string? cStrasse { get; set; }

        [Column("cMail")]
        public string? cMail { get; set; }
    }
}
