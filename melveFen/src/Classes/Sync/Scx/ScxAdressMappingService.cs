/*
 * Maps an Scx order address and buyer into an address-field transfer object, a customer record or
 * an address record. GetCustomer first looks up a stored customer by name, combined street and
 * postcode, and fills fields only when none matches. GetAddress always builds a new record, then
 * looks up a matching stored address to take its key. Salutation and street are derived the same
 * way for every target, and country names come from the ISO code, falling back to the code itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events.Order;

namespace melveFen.Classes.Sync.Scx;

internal class ScxAdressMappingService : MappingServiceBase
{
    /// <summary>
    /// Countries are loaded once in the constructor, and GetCountry searches this list instead of
    /// querying on each call.
    /// </summary>
    private readonly IList<cylatroLand> _laender;

    /// <summary>
    /// Matches case-insensitively: "male" gives "Herr", "female" gives "Frau", null or empty gives
    /// an empty string, and any other value, such as "diverse", gives "Divers".
    /// </summary>
    public static string GetSalutation(string gender)
    {
        if (string.IsNullOrEmpty(gender))
        {
            return string.Empty;
        }

        if (gender.Equals("male", StringComparison.InvariantCultureIgnoreCase))
        {
            return "Herr";
        }

        if (gender.Equals("female", StringComparison.InvariantCultureIgnoreCase))
        {
            return "Frau";
        }

        return "Divers";
    }

    /// <summary>
    /// Joins with one space, so "Hauptstr" and "5" give "Hauptstr 5", and an empty house number
    /// leaves a trailing space. The same string is passed to the customer and address lookups, so
    /// changing the format changes what they compare.
    /// </summary>
    public static string GetStreetWithHouseNumber(string street, string houseNumber)
    {
        return $"{street} {houseNumber}";
    }

    public static IAdressfelder GetAdressfelder(ScxAddress address, ScxOrderBuyer buyer, AdressTyp addressTyp)
    {
        var adressfelder = new CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen.Adressfelder
        {
            Vorname = address.FirstName,
            Name = address.LastName,
            Anrede = GetSalutation(address.Gender),
            Titel = string.Empty,
            Firma = address.CompanyName,
            Strasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber),
            Postleitzahl = address.Postcode,
            Ort = address.City,
            Telefon = address.Phone,
            Mobil = address.Phone,
            LandIso = address.Country
        };

        // Uses cylatroLandList rather than _laender because this method is static. An unknown ISO
        // code is kept as the country name.
        adressfelder.Land = cylatroLandList.FindByISO(address.Country).FirstOrDefault()?.cName ?? address.Country;
        adressfelder.Fax = string.Empty;
        adressfelder.AdresseZusatz = address.Addition;
        adressfelder.Bundesland = string.Empty;
        adressfelder.EMailAdresse = address.EMail;
        adressfelder.FirmaZusatz = string.Empty;
        // The VAT id is set only on invoice addresses, and a null buyer gives an empty string.
        adressfelder.UstId = addressTyp == AdressTyp.Rechnungsadresse ? buyer?.VatId ?? string.Empty : string.Empty;
        return adressfelder;
    }

    public ScxAdressMappingService(IDbConnection connection) : base(connection)
    {
        _laender = connection.FindAll<cylatroLand>();
    }

    public cylatroKunde GetCustomer(ScxAddress address, SpracheKey language, string channelDisplayName,
        ScxOrderBuyer buyer)
    {
        var kunde = cylatroKunde.GetExistingKunde(
            address.FirstName,
            address.LastName,
            GetStreetWithHouseNumber(address.Street, address.HouseNumber),
            address.Postcode,
            "",
            "",
            "");

        // A positive key means a stored customer matched, and it is returned without overwriting
        // its fields from the order.
        if (kunde.kKunde > 0)
        {
            return kunde;
        }

        // With no match, the returned object is filled from the order, and nothing is saved here.
        SetCustomerAddressFields(kunde, address, address.EMail, language, channelDisplayName, buyer);

        return kunde;
    }

    private void SetCustomerAddressFields(cylatroKunde kunde, ScxAddress address, string email, SpracheKey language,
        string channelDisplayName,
        ScxOrderBuyer buyer)
    {
        kunde.cAnrede = GetSalutation(address.Gender);
        kunde.cVorname = address.FirstName;
        kunde.cName = address.LastName;
        kunde.cFirma = address.CompanyName;
        kunde.cStrasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber);
        kunde.cPLZ = address.Postcode;
        kunde.cOrt = address.City;
        kunde.cTel = address.Phone;
        kunde.cFax = string.Empty;
        kunde.cMail = email;
        kunde.cTitel = string.Empty;
        kunde.cAdressZusatz = address.Addition;
        kunde.cMobil = address.Phone;
        kunde.cBundesland = string.Empty;
        kunde.cHerkunft = channelDisplayName;
        kunde.cZusatz = string.Empty;
        kunde.kSprache = language.kSprache;
        kunde.fRabatt = 0;
        // Unlike the address targets, the customer gets the buyer's VAT id whatever the address
        // type.
        kunde.cUSTID = buyer?.VatId ?? string.Empty;
        kunde.cGeburtstag = string.Empty;
        kunde.cLand = GetCountry(address.Country);
        kunde.cISO = address.Country;
        kunde.dErstellt = DateTime.Now;
        kunde.kKundenGruppe = cylatroKundengruppeList.FindByStandard(true).FirstOrEmpty().kKundenGruppe;
    }

    public cylatroAdresse GetAddress(ScxAddress address, ScxOrderBuyer buyer, int kundeId, AdressTyp addressTyp)
    {
        // The e-mail comes from the buyer, not from address.EMail as in GetAdressfelder.
        var adress = new cylatroAdresse
        {
            cVorname = address.FirstName,
            cName = address.LastName,
            cAnrede = GetSalutation(address.Gender),
            cTitel = string.Empty,
            cFirma = address.CompanyName,
            cStrasse = GetStreetWithHouseNumber(address.Street, address.HouseNumber),
            cPLZ = address.Postcode,
            cOrt = address.City,
            cTel = address.Phone,
            cMobil = address.Phone,
            cISO = address.Country,
            cLand = GetCountry(address.Country),
            cFax = string.Empty,
            cAdressZusatz = address.Addition,
            cBundesland = string.Empty,
            cMail = buyer?.Email ?? string.Empty,
            cZusatz = string.Empty,
            cUSTID = addressTyp == AdressTyp.Rechnungsadresse ? buyer?.VatId ?? string.Empty : string.Empty,
            nTyp = (int)addressTyp,
            kKunde = kundeId
        };
        // Looks up a stored address with the same name, street, postcode, type and customer. The
        // new object keeps the order's values and takes over only the found key.
        adress.kAdresse = cylatroAdresse.GetExistingAdress(adress.cVorname, adress.cName, adress.cStrasse, adress.cPLZ,
            adress.nTyp, kundeId);

        if (adress.kAdresse > 0)
        {
            adress.FilledFromDB = true;
        }

        return adress;
    }

    private string GetCountry(string iso)
    {
        // Matches ISO codes case-insensitively, so "de" finds a "DE" entry. With no match, the
        // code itself is returned.
        return _laender.FirstOrDefault(item => item.cISO.Equals(iso, StringComparison.InvariantCultureIgnoreCase))
                   ?.cName ??
               iso;
    }
}
