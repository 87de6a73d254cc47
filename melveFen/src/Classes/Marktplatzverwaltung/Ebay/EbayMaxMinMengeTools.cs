using System.Collections.Generic;
using System.Windows.Forms;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;
using talteNor;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// The listings' maximum and minimum quantity (named by the marketplace controller, in no file): the maximum is the
/// listing's <c>ebay_item.MaxQuantity</c>, which the item form edits; changed listings on eBay are queued for the update
/// of their quantity (<c>nAngebotsmenge</c>).
/// </summary>
internal static class EbayMaxMinMengeTools
{
    /// <summary>
    /// Asks for the maximum quantity (the first commit's input box) and sets it on each listing; <see cref="DialogResult.OK"/>
    /// once set, <see cref="DialogResult.Cancel"/> without a listing, when the user cancels or enters no whole number from 0.
    /// </summary>
    internal static DialogResult MaxMengeSetzen(List<IEbayAngebotBase> angebote)
    {
        if (angebote.Count == 0)
        {
            return DialogResult.Cancel;
        }
        using (var eingabe = new cylatroInputbox("Maximale Menge der markierten Angebote:", "Maximale Menge setzen", "0"))
        {
            if (eingabe.ShowDialog() != DialogResult.OK || !int.TryParse(eingabe.Input, out int nMenge) || nMenge < 0)
            {
                return DialogResult.Cancel;
            }
            foreach (var angebot in angebote)
            {
                DB.executeCommandSQL("UPDATE dbo.ebay_item SET MaxQuantity = @MaxQuantity WHERE kItem = @kItem",
                    new pelriTix("@MaxQuantity", nMenge), new pelriTix("@kItem", angebot.kEbayItem));
            }
        }
        EbayNeuVersendenTools.Einreihen(angebote, "nAngebotsmenge");
        return DialogResult.OK;
    }

    /// <summary>Sets the listings' maximum quantity to the quantity available; no file says what this setting stores.</summary>
    internal static DialogResult MaxMengeGleichVerfuegbar(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file says what "maximale Menge = verfügbar" stores; the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar("Maximale Menge = verfügbar", angebote);
        return DialogResult.Cancel;
    }

    /// <summary>Sets the listings' minimum quantity; no file names its column.</summary>
    internal static DialogResult MinMengeSetzen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file names the minimum quantity's column; the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar("Minimale Menge setzen", angebote);
        return DialogResult.Cancel;
    }
}
