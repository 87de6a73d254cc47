/*
 * Lists known filter kinds, with Undefined first, so it has value 0 and is what a default
 * KnownFilter holds.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdate.BenutzerSuchFilterMigration
{
    internal enum KnownFilter
    {
        Undefined,
        ArtikelFeldFilter,
        VordArtikelBilderFilter,
        VordKundenindividuellePreiseFilter,
        VordMengeLaufenderArtikelBeiEbayFilter,
        VordLagerbestandFilter,
        VordArtikelErstelltVorFilter,
        VordMengeLaufenderArtikelBeiEbayLagerBestandFilter,
        VordArtikelBilderPlattformFilter,
        VordHatDateiFilter,
        VordAnzahlVorhandenerEbayVorlagenFilter,
        VordInDenLetztenTagenMengeFilter,
        VordMehrfachVergebeneFilter,
        VordArtikelZuletztBestelltVorFilter,
        VordAnzahlLaufenderEbayAngeboteFilter,
        ArtikellisteKategorieFilter,
        ArtikellisteAttributFilter,
        ArtikellisteEigenesFeldFilter,
        ArtikellisteLieferantenFilter,
        ArtikellisteMerkmalFilter,
        ArtikellisteShopFilter,
        /// <summary>
        /// Values are implicit and sequential, so inserting a member in the middle shifts the
        /// numbers of every member after it, which matters wherever the numeric value is stored.
        /// </summary>
        VordArtikelBilderInShopsFilter,
    }
}
