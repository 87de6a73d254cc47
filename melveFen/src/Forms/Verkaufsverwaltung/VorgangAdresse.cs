/*
 * Copies the address fields of an order address, a plain address, an invoice address or a
 * clipboard source into one read-only shape and formats them as multi-line text. Each constructor
 * maps one source type field by field. BuildAdresseString then emits the lines in a fixed order:
 * company with the VAT ID, Zusatz, ZHaenden, salutation with first and last name, street, address
 * addition, postcode with city, state and country. It trims every part and drops any part or line
 * that is empty.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using prireTec.classes.solsaTec.Rechnung;

using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

using melveFen.Forms.Verkaufsverwaltung.Resources;

namespace melveFen.Forms.Verkaufsverwaltung;

internal class VorgangAdresse
{
    public string Firma { get; }
    public string Zusatz { get; }
    /// <summary>
    /// Only the order-address and invoice-address constructors set this field, so for the other
    /// sources it stays null and drops out of the formatted text.
    /// </summary>
    public string ZHaenden { get; }
    public string Anrede { get; }
    public string Vorname { get; }
    public string Name { get; }
    public string Strasse { get; }
    public string AdressZusatz { get; }
    public string Plz { get; }
    public string Ort { get; }
    public string Bundesland { get; }
    public string Land { get; }
    public string UstId { get; }

    public VorgangAdresse(prireTec.classes.solsaTec.Verkauf.cylatroAuftragadresse auftragadresse)
    {
        Firma = auftragadresse.cFirma;
        Zusatz = auftragadresse.cZusatz;
        ZHaenden = auftragadresse.cZHaenden;
        Anrede = auftragadresse.cAnrede;
        Vorname = auftragadresse.cVorname;
        Name = auftragadresse.cName;
        Strasse = auftragadresse.cStrasse;
        AdressZusatz = auftragadresse.cAdressZusatz;
        Plz = auftragadresse.cPLZ;
        Ort = auftragadresse.cOrt;
        Bundesland = auftragadresse.cBundesland;
        Land = auftragadresse.cLand;
        UstId = auftragadresse.cUstId;
    }

    /// <summary>An address as the shipping window's lists copy it (built in memory, not saved).</summary>
    public VorgangAdresse(prireTec.classes.solsaTec.cylatroAdresse adresse)
    {
        Firma = adresse.cFirma;
        Zusatz = adresse.cZusatz;
        Anrede = adresse.cAnrede;
        Vorname = adresse.cVorname;
        Name = adresse.cName;
        Strasse = adresse.cStrasse;
        AdressZusatz = adresse.cAdressZusatz;
        Plz = adresse.cPLZ;
        Ort = adresse.cOrt;
        Bundesland = adresse.cBundesland;
        Land = adresse.cLand;
        UstId = adresse.cUSTID;
    }

    public VorgangAdresse(cylatroRechnungadresse rechnungadresse)
    {
        Firma = rechnungadresse.cFirma;
        Zusatz = rechnungadresse.cZusatz;
        ZHaenden = rechnungadresse.cZHaenden;
        Anrede = rechnungadresse.cAnrede;
        Vorname = rechnungadresse.cVorname;
        Name = rechnungadresse.cName;
        Strasse = rechnungadresse.cStrasse;
        AdressZusatz = rechnungadresse.cAdressZusatz;
        Plz = rechnungadresse.cPLZ;
        Ort = rechnungadresse.cOrt;
        Bundesland = rechnungadresse.cBundesland;
        Land = rechnungadresse.cLand;
        UstId = rechnungadresse.cUstId;
    }

    /// <summary>
    /// Takes either the delivery or the invoice field set of the clipboard source, depending on
    /// adressTyp.
    /// </summary>
    public VorgangAdresse(ICopyClipboardAdressen adressen, AdressTyp adressTyp)
    {
        switch (adressTyp)
        {
            case AdressTyp.Lieferadresse:
                Firma = adressen.LieferadresseFirma;
                Zusatz = adressen.LieferadresseZusatz;
                Anrede = adressen.LieferadresseAnrede;
                Vorname = adressen.LieferadresseVorname;
                Name = adressen.LieferadresseNachname;
                Strasse = adressen.LieferadresseStrasse;
                AdressZusatz = adressen.LieferadresseAdressZusatz;
                Plz = adressen.LieferadressePlz;
                Ort = adressen.LieferadresseOrt;
                Bundesland = adressen.LieferadresseBundesland;
                Land = adressen.LieferadresseLand;
                UstId = adressen.LieferadresseUstId;
                break;

            case AdressTyp.Rechnungsadresse:
                Firma = adressen.RechnungsadresseFirma;
                Zusatz = adressen.RechnungsadresseZusatz;
                Anrede = adressen.RechnungsadresseAnrede;
                Vorname = adressen.RechnungsadresseVorname;
                Name = adressen.RechnungsadresseNachname;
                Strasse = adressen.RechnungsadresseStrasse;
                AdressZusatz = adressen.RechnungsadresseAdressZusatz;
                Plz = adressen.RechnungsadressePlz;
                Ort = adressen.RechnungsadresseOrt;
                Bundesland = adressen.RechnungsadresseBundesland;
                Land = adressen.RechnungsadresseLand;
                UstId = adressen.RechnungsadresseUstId;
                break;

            // Any other AdressTyp value throws NotImplementedException with a localized message,
            // so no partly filled address is created.
            default:
                throw new NotImplementedException(
                    VerkaufsverwaltungResources.VorgangAdresse_VorgangAdresse_Unbekannter_Adresstyp);
        }
    }

    /// <summary>
    /// Example: Firma "Firma X ", UstId "DE1", an empty Anrede, Vorname "Anna", Name "Muster", Plz
    /// "12345", Ort "Stadt", Land "DE" and all other fields null give the lines "Firma X (DE1)",
    /// "Anna Muster", "12345 Stadt" and "DE", joined with Environment.NewLine.
    /// </summary>
    public string BuildAdresseString()
    {
        return string.Join(Environment.NewLine, SelectAdresszeilen().Where(IsNotEmpty).Select(item => item.Trim()));
    }

    /// <summary>
    /// Null, empty and whitespace-only values all count as empty, so fields holding only spaces
    /// vanish from the output.
    /// </summary>
    private static bool IsNotEmpty(string value)
    {
        return !string.IsNullOrWhiteSpace(value);
    }

    private IEnumerable<string> SelectFirmaUstId()
    {
        yield return Firma;
        // The parentheses are added only when a VAT ID is present, so an empty "()" never follows
        // the company name.
        if (IsNotEmpty(UstId)) yield return "(" + UstId + ")";
    }

    private IEnumerable<string> SelectAnredeVornameName()
    {
        yield return Anrede;
        yield return Vorname;
        yield return Name;
    }

    private IEnumerable<string> SelectPlzOrt()
    {
        yield return Plz;
        yield return Ort;
    }

    /// <summary>
    /// A combined line whose parts are all empty joins to an empty string, and BuildAdresseString
    /// then filters it out.
    /// </summary>
    private IEnumerable<string> SelectAdresszeilen()
    {
        yield return string.Join(" ", SelectFirmaUstId().Where(IsNotEmpty).Select(item => item.Trim()));
        yield return Zusatz;
        yield return ZHaenden;
        yield return string.Join(" ", SelectAnredeVornameName().Where(IsNotEmpty).Select(item => item.Trim()));
        yield return Strasse;
        yield return AdressZusatz;
        yield return string.Join(" ", SelectPlzOrt().Where(IsNotEmpty).Select(item => item.Trim()));
        yield return Bundesland;
        yield return Land;
    }
}
