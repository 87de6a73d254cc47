/*
 * Builds the fixed catalogue of filters the statistics offer: each public property is created once
 * through Neu, which wraps a source, a key expression and a display expression into a
 * Statistikfilter and records it in Alle. UnterstuetztFilter then answers whether a given filter
 * belongs to that catalogue. Static field initializers run in text order, so Alle must stay
 * declared above every property, or Neu would add to a list that does not exist yet.
 */
using System.Collections.Generic;
using CYLATRO.Statistik.Logik.Filter;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter
{
    /// <summary>
    /// The filters that the statistics offer, each on the values of its source in the Wawi database. Values that are
    /// kinds or rates of the documents themselves (tax rates, position types, states, origins) are the distinct values
    /// the documents hold.
    /// </summary>
    public static class BaukastenVerfuegbareFilter
    {
        /// <summary>
        /// A subquery placed into a WHERE clause; if no used language has nStandard = 1, it yields
        /// NULL and the sources that use it match no row.
        /// </summary>
        private const string Standardsprache = "(SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1)";

        /// <summary>
        /// Filled only by Neu during static initialization; UnterstuetztFilter reads it.
        /// </summary>
        private static readonly List<IStatistikfilter> Alle = new List<IStatistikfilter>();

        // Artikel
        public static IStatistikfilter ArtikelauswahlFilter { get; } = Neu("Artikel", "dbo.tArtikel", "kArtikel", "cName");
        /// <summary>
        /// The CASE branches are checked in order, so a parent article counts as type 1 even with a
        /// bill of materials, and an article with kVaterArtikel = 5 and kStueckliste = 7 gets 2,
        /// "Kindartikel". The key CASE and the display CASE must keep the same branch order so each
        /// number keeps its label.
        /// </summary>
        public static IStatistikfilter ArtikeltypFilter { get; } = Neu("Artikeltyp", "dbo.tArtikel",
            "CASE WHEN nIstVater = 1 THEN 1 WHEN kVaterArtikel > 0 THEN 2 WHEN kStueckliste > 0 THEN 3 ELSE 0 END",
            "CASE WHEN nIstVater = 1 THEN N'Vaterartikel' WHEN kVaterArtikel > 0 THEN N'Kindartikel' WHEN kStueckliste > 0 THEN N'Stückliste' ELSE N'Standardartikel' END");
        /// <summary>
        /// The same source as RetourenposZustandNameFilter below, but a separate object under
        /// another name, so each is its own catalogue entry.
        /// </summary>
        public static IStatistikfilter ArtikelZustandFilter { get; } = Neu("Artikelzustand", "dbo.tZustandSprache WHERE kSprache = " + Standardsprache, "kZustand", "cName");
        public static IStatistikfilter ArtikelHerstellerFilter { get; } = Neu("Hersteller", "dbo.tHersteller", "kHersteller", "cName");
        public static IStatistikfilter ArtikelWarengruppeFilter { get; } = Neu("Warengruppe", "dbo.tWarengruppe", "kWarengruppe", "cName");
        /// <summary>
        /// Attributes and own fields come from the same table, split by nIstFreifeld 0 and 1.
        /// </summary>
        public static IStatistikfilter ArtikelAttributeFilter { get; } = Neu("Attribute", "dbo.tAttribut WHERE nIstFreifeld = 0", "kAttribut", "cName");
        public static IStatistikfilter ArtikelEigeneFelderFilter { get; } = Neu("Eigene Felder", "dbo.tAttribut WHERE nIstFreifeld = 1", "kAttribut", "cName");
        public static IStatistikfilter RetourengrundNameFilter { get; } = Neu("Retourengrund", "dbo.tRMGrundSprache WHERE kSprache = " + Standardsprache, "kRMGrund", "cName");
        public static IStatistikfilter RetourenposZustandNameFilter { get; } = Neu("Zustand der Retourenposition", "dbo.tZustandSprache WHERE kSprache = " + Standardsprache, "kZustand", "cName");

        // Bestellung
        public static IStatistikfilter AmazonAccountFilter { get; } = Neu("Amazon-Account", "dbo.pf_amazon_benutzer", "kUser", "cName");
        /// <summary>
        /// The name "Benutzer" repeats across areas; EigeneVorlagenVerwaltung finds a stored filter
        /// by name among one module's filters, so names must only be unique within a module.
        /// </summary>
        public static IStatistikfilter BestellungBenutzerFilter { get; } = Neu("Benutzer", "dbo.tBenutzer", "kBenutzer", "cName");
        /// <summary>
        /// This source names its display column Name, not cName.
        /// </summary>
        public static IStatistikfilter BestellungEbayUser { get; } = Neu("eBay-Benutzer", "dbo.ebay_user", "kEbayUser", "Name");
        public static IStatistikfilter BestellungFarbkodierungFilter { get; } = Neu("Farbkodierung", "dbo.tBestellungColor", "kColor", "cName");
        public static IStatistikfilter BestellungFirmaFilter { get; } = Neu("Firma", "dbo.tFirma", "kFirma", "cName");
        /// <summary>
        /// Key and display are the same number; the display only converts it to text.
        /// </summary>
        public static IStatistikfilter BestellungPlattformTypFilter { get; } = Neu("Plattformtyp", "dbo.tPlattform", "nTyp", "CONVERT(NVARCHAR(20), nTyp)");
        public static IStatistikfilter BestellungPlattformenFilter { get; } = Neu("Plattform", "dbo.tPlattform", "nPlattform", "cName");
        /// <summary>
        /// The source is the positions table itself, so its values are the position types the
        /// positions hold.
        /// </summary>
        public static IStatistikfilter BestellungPositionstypenFilter { get; } = Neu("Positionstyp", "dbo.tbestellpos", "nPosTyp", "CONVERT(NVARCHAR(20), nPosTyp)");
        public static IStatistikfilter BestellungShopFilter { get; } = Neu("Shop", "dbo.tShop", "kShop", "cName");
        public static IStatistikfilter BestellungSprachenFilter { get; } = Neu("Sprache", "dbo.tSpracheUsed", "kSprache", "cNameDeu");
        public static IStatistikfilter BestellungVersandartFilter { get; } = Neu("Versandart", "dbo.tversandart", "kVersandArt", "cName");
        /// <summary>
        /// Keyed by the ISO code, a string, so stored templates keep country codes, not numbers, as
        /// filter values.
        /// </summary>
        public static IStatistikfilter BestellungVersandlandFilter { get; } = Neu("Versandland", "dbo.tLand", "cISO", "cName");
        public static IStatistikfilter BestellungZahlungsartFilter { get; } = Neu("Zahlungsart", "dbo.tZahlungsart", "kZahlungsart", "cName");
        /// <summary>
        /// Keyed by the tax rate itself; a rate of 19 displays as "19 %".
        /// </summary>
        public static IStatistikfilter Mehrwertsteuer { get; } = Neu("Mehrwertsteuer", "dbo.tbestellpos", "fMwSt", "CONVERT(NVARCHAR(20), fMwSt) + N' %'");

        // Einkauf
        public static IStatistikfilter EinkaufBenutzerFilter { get; } = Neu("Benutzer", "dbo.tBenutzer", "kBenutzer", "cName");
        public static IStatistikfilter EinkaufFirmaFilter { get; } = Neu("Firma", "dbo.tFirma", "kFirma", "cName");
        public static IStatistikfilter EinkaufLaegerFilter { get; } = Neu("Lager", "dbo.tWarenLager", "kWarenLager", "cName");
        /// <summary>
        /// Suppliers are shown by their company name cFirma.
        /// </summary>
        public static IStatistikfilter EinkaufLieferantFilter { get; } = Neu("Lieferant", "dbo.tLieferant", "kLieferant", "cFirma");
        public static IStatistikfilter EinkaufSpracheFilter { get; } = Neu("Sprache", "dbo.tSpracheUsed", "kSprache", "cNameDeu");
        /// <summary>
        /// The status is shown as its bare number.
        /// </summary>
        public static IStatistikfilter EinkaufStatusFilter { get; } = Neu("Status", "dbo.tLieferantenBestellung", "nStatus", "CONVERT(NVARCHAR(20), nStatus)");

        // Kunden
        public static IStatistikfilter KundenauswahlFilter { get; } = Neu("Kunde", "dbo.tKunde", "kKunde", "cName + N', ' + cVorname");
        public static IStatistikfilter KundengruppenFilter { get; } = Neu("Kundengruppe", "dbo.tKundenGruppe", "kKundenGruppe", "cName");
        public static IStatistikfilter KundenkategorienFilter { get; } = Neu("Kundenkategorie", "dbo.tKundenKategorie", "kKundenKategorie", "cName");
        public static IStatistikfilter LieferadresseLandFilter { get; } = Neu("Land der Lieferadresse", "dbo.tLand", "cISO", "cName");
        public static IStatistikfilter RechnungsadresseLandFilter { get; } = Neu("Land der Rechnungsadresse", "dbo.tLand", "cISO", "cName");

        // Mahnungen
        public static IStatistikfilter MahnungenMahnstufen { get; } = Neu("Mahnstufe", "dbo.tMahnstufe", "kMahnstufe", "cName");

        // Rechnungskorrektur
        public static IStatistikfilter RechnungskorrekturBenutzer { get; } = Neu("Benutzer", "dbo.tBenutzer", "kBenutzer", "cName");
        public static IStatistikfilter RechnungskorrekturFirma { get; } = Neu("Firma", "dbo.tFirma", "kFirma", "cName");
        public static IStatistikfilter RechnungskorrekturSprache { get; } = Neu("Sprache", "dbo.tSpracheUsed", "kSprache", "cNameDeu");
        public static IStatistikfilter RechnungskorrekturStatus { get; } = Neu("Status", "dbo.tGutschrift", "nStatus", "CONVERT(NVARCHAR(20), nStatus)");
        /// <summary>
        /// Currencies are keyed by ISO code like the countries.
        /// </summary>
        public static IStatistikfilter RechnungskorrekturWaehrung { get; } = Neu("Währung", "dbo.tWaehrung", "cISO", "cName");
        public static IStatistikfilter RechnungskorrekturMehrwertsteuer { get; } = Neu("Mehrwertsteuer", "dbo.tGutschriftPos", "fMwSt", "CONVERT(NVARCHAR(20), fMwSt) + N' %'");

        // Retouren
        public static IStatistikfilter RetoureAbholadresseLandFilter { get; } = Neu("Land der Abholadresse", "dbo.tLand", "cISO", "cName");
        public static IStatistikfilter RetoureBenutzerFilter { get; } = Neu("Benutzer", "dbo.tBenutzer", "kBenutzer", "cName");
        public static IStatistikfilter RetoureFirmaFilter { get; } = Neu("Firma", "dbo.tFirma", "kFirma", "cName");
        /// <summary>
        /// The origin is shown as its bare number, taken from the returns table.
        /// </summary>
        public static IStatistikfilter RetourenHerkunftFilter { get; } = Neu("Herkunft", "dbo.tRMRetoure", "nHerkunft", "CONVERT(NVARCHAR(20), nHerkunft)");
        public static IStatistikfilter RetoureWarenlagerfilter { get; } = Neu("Warenlager", "dbo.tWarenLager", "kWarenLager", "cName");

        // Stornos
        public static IStatistikfilter AuftragStornogrund { get; } = Neu("Stornogrund des Auftrags", "Verkauf.tAuftragStornogrund", "kAuftragStornogrund", "cName");
        public static IStatistikfilter RechnungStornogrund { get; } = Neu("Stornogrund der Rechnung", "Rechnung.tRechnungStornogrund", "kRechnungStornogrund", "cName");
        public static IStatistikfilter GutschriftStornogrund { get; } = Neu("Stornogrund der Gutschrift", "dbo.tGutschriftStornogrund", "kGutschriftStornogrund", "cName");

        /// <summary>
        /// Whether the statistics offer the filter (it is one of the filters above).
        /// </summary>
        public static bool UnterstuetztFilter(IStatistikfilter filter)
        {
            // A null filter returns false before the list is searched.
            return filter != null && Alle.Contains(filter);
        }

        /// <summary>
        /// quelle is the FROM text and may carry its own WHERE; schluessel and anzeige are SQL
        /// expressions over it.
        /// </summary>
        private static IStatistikfilter Neu(string name, string quelle, string schluessel, string anzeige)
        {
            var filter = new Statistikfilter(name, quelle, schluessel, anzeige);
            // Registering here is what lets UnterstuetztFilter recognise the filter; a filter
            // built without Neu is not in Alle.
            Alle.Add(filter);
            return filter;
        }
    }
}
