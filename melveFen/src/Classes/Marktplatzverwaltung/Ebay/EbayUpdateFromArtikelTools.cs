// Stand-in: the eBay listing tools that take the articles' brand, manufacturer number and features into the item specifics; no file says which specifics take them.
using System.Collections.Generic;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayAngebotsListe;

namespace melveFen.Classes.Marktplatzverwaltung.Ebay;

/// <summary>
/// Takes values of the listings' articles into their eBay item specifics (named by the marketplace controller, in no
/// file): brand and manufacturer number, and the article's features.
/// </summary>
internal static class EbayUpdateFromArtikelTools
{
    /// <summary>Puts the articles' brand and manufacturer number into the listings; no file names their item specifics.</summary>
    internal static void MarkeHanHinterlegen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: no file says which item specifics take brand and manufacturer number; the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar("Marke und HAN hinterlegen", angebote);
    }

    /// <summary>Adds the articles' features to the listings' item specifics; the features' eBay purposes are in no file.</summary>
    internal static void ArtikelmerkmaleHinzufügen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: the features' eBay purposes (MerkmalVerwendungszweck) are in no file; the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar("Artikelmerkmale hinzufügen", angebote);
    }

    /// <summary>Replaces the listings' item specifics with the articles' features; see <see cref="ArtikelmerkmaleHinzufügen"/>.</summary>
    internal static void EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen(List<IEbayAngebotBase> angebote)
    {
        // Stand-in: the features' eBay purposes (MerkmalVerwendungszweck) are in no file; the user is told and nothing changes.
        EbayGeneralOptionsTools.NichtVerfuegbar("eBay-Merkmale löschen und Artikelmerkmale neu hinzufügen", angebote);
    }
}
