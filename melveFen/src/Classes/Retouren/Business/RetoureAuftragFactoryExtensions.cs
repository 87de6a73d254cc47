/*
 * Builds address objects for orders from a return's pickup address, an order's delivery address or
 * a customer record, and finds the net price for an item placed on an order. GetNetPrice first
 * tries TryGetKonfiArtikelPreis, which loads the delivery note position and its order position,
 * then looks up a configuration price for the item. Only when that fails does it query the
 * ifGetNetPrice database function for net price and discount.
 */
using System;
using System.Linq;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.TransferObjects;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Adressen;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Retouren.Business;

/// <summary>
/// Stellt Helpermethoden für die Übernahme von Daten aus angelegten Retouren in Aufträge zur Verfügung
/// </summary>
internal static class RetoureAuftragFactoryExtensions
{
    /// <summary>
    /// Table-valued database function call whose first row supplies the dNettoPreis and dRabatt
    /// columns read in GetNetPrice.
    /// </summary>
    private static string IfGetNetPriceSql = "SELECT * FROM [dbo].[ifGetNetPrice] (@kArtikel,@kKunde,@kKundengruppe,@kShop,@fAnzahl)";
    private const string KonfiPreiseSql =
        @"SELECT dbo.tkonfigitempreis.* FROM dbo.tkonfigitem 
JOIN dbo.tkonfigitem itm2 ON itm2.kKonfiggruppe = tkonfigitem.kKonfiggruppe
JOIN dbo.tkonfigitempreis ON dbo.tkonfigitempreis.kKonfigitem = itm2.kKonfigitem
WHERE (dbo.tkonfigitem.kKonfigitem = @kKonfigitem) AND (itm2.kArtikel = @kArtikel)";
    /// <summary>
    /// Price rows with this nTyp add a percentage of the item's net sales price; any other type
    /// adds fPreis as a fixed amount.
    /// </summary>
    private const int TypProzent = 1;

    /// <summary>
    /// Maps the return's pickup address field by field; no VAT ID is set here, unlike the two other
    /// mappings.
    /// </summary>
    public static IAdressfelder CreateAdresseVonRetoure(this cylatroRmretoure retoure)
    {
        var abholadresse = retoure.Abholadresse;

        return new Adressfelder
        {
            Vorname = abholadresse.cVorname,
            Name = abholadresse.cName,
            EMailAdresse = abholadresse.cMail,
            Telefon = abholadresse.cTel,
            Firma = abholadresse.cFirma,
            Strasse = abholadresse.cStrasse,
            AdresseZusatz = abholadresse.cAdressZusatz,
            Bundesland = abholadresse.cBundesland,
            Ort = abholadresse.cOrt,
            Postleitzahl = abholadresse.cPLZ,
            Land = abholadresse.cLand,
            LandIso = abholadresse.cISO
        };
    }

    /// <summary>
    /// Uses the order's delivery address, including its VAT ID.
    /// </summary>
    public static IAdressfelder CreateAdresseVonAuftrag(this cylatroAuftrag auftrag)
    {
        var liefeadresse = auftrag.Lieferadresse;

        return new Adressfelder
        {
            Vorname = liefeadresse.cVorname,
            Name = liefeadresse.cName,
            EMailAdresse = liefeadresse.cMail,
            Telefon = liefeadresse.cTel,
            Firma = liefeadresse.cFirma,
            Strasse = liefeadresse.cStrasse,
            AdresseZusatz = liefeadresse.cAdressZusatz,
            Bundesland = liefeadresse.cBundesland,
            Ort = liefeadresse.cOrt,
            Postleitzahl = liefeadresse.cPLZ,
            Land = liefeadresse.cLand,
            LandIso = liefeadresse.cISO,
            UstId = liefeadresse.cUstId
        };
    }

    public static IAdressfelder CreateRechnungsAdresse(this KundeDto kunde)
    {
        return new Adressfelder
        {
            Vorname = kunde.Vorname,
            Name = kunde.Name,
            EMailAdresse = kunde.EMailAdresse,
            Telefon = kunde.Telefon,
            Firma = kunde.Firma,
            Strasse = kunde.Strasse,
            AdresseZusatz = kunde.AdresseZusatz,
            Bundesland = kunde.Bundesland,
            Ort = kunde.Ort,
            Postleitzahl = kunde.Postleitzahl,
            Land = kunde.Land,
            LandIso = kunde.LandIso,
            UstId = kunde.UstId,
        };
    }

    /// <summary>
    /// The configuration price takes precedence and leaves rabatt at 0; otherwise price and
    /// discount come from the database function.
    /// </summary>
    public static double GetNetPrice(this cylatroAuftrag auftrag, jallaZa artikel, int kLieferscheinPos, double anzahl, out double rabatt)
    {
        rabatt = 0d;
        var preis = 0d;

        if (TryGetKonfiArtikelPreis(artikel, kLieferscheinPos, out preis))
            return preis;
        
        var dataTable = DB.getDataRows(IfGetNetPriceSql,
            new pelriTix("kArtikel", artikel.kArtikel),
            new pelriTix("kKunde", auftrag.kKunde),
            new pelriTix("kKundengruppe", auftrag.kKundenGruppe),
            new pelriTix("kShop", auftrag.kShop),
            new pelriTix("fAnzahl", anzahl));

        // An empty result returns price 0 and discount 0.
        if (dataTable.Rows.Count > 0)
        {
            preis = Convert.ToDouble(dataTable.Rows[0]["dNettoPreis"]);
            rabatt = Convert.ToDouble(dataTable.Rows[0]["dRabatt"]);
        }

        return preis;
    }

    /// <summary>
    /// Returns true only when the position belongs to a configuration item and a price row exists
    /// for the order's customer group.
    /// </summary>
    private static bool TryGetKonfiArtikelPreis(jallaZa austauschArtikel, int kLieferscheinPos, out double netPrice)
    {
        netPrice = 0d;
        
        // Without a delivery note position there is no original order position to read a
        // configuration item from.
        if (kLieferscheinPos <= 0)
            return false;
        
        var ls_Pos = new cylatroLieferscheinpos();
        ls_Pos.fillFromDB(kLieferscheinPos);

        // A null configuration item becomes 0, so ordinary positions fall through to false.
        var kOriginalKonfiItem = ls_Pos.Auftragsposition.kKonfigItem ?? 0;
        
        if (kOriginalKonfiItem > 0)
        {
            var konfigPreisList = new cylatroKonfigitempreisList();
            konfigPreisList.fillListFromDB(KonfiPreiseSql, false,
                new pelriTix("kKonfigitem", ls_Pos.Auftragsposition.kKonfigItem),
                new pelriTix("kArtikel", austauschArtikel.kArtikel));

            var kundengruppe = ls_Pos.Auftragsposition.Auftrag.kKundenGruppe;
            // Takes the first price row for the original order's customer group; if no row
            // matches, the method returns false.
            var preis = konfigPreisList.FirstOrDefault(p => p.kKundengruppe == kundengruppe);

            if (preis is not null)
            {
                var calcValue = preis.fPreis;
                // Example: fVKNetto 50 and fPreis 10 give 50 + 50/100*10 = 55 with the percentage
                // type, or 50 + 10 = 60 otherwise.
                if (preis.nTyp == TypProzent)
                    netPrice = austauschArtikel.fVKNetto + (austauschArtikel.fVKNetto / 100.0 * calcValue);
                else
                    netPrice = austauschArtikel.fVKNetto + calcValue;
                
                return true;
            }
        }

        return false;
    }
}
