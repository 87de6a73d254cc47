/*
 * Builds the catalogue of modules once, as a static list. Neu turns each module's SQL source,
 * document key, date, value and company expressions and its filter-to-column map into a module
 * with a single category that holds its formulas. FindeFormel searches the formulas of all modules
 * by key. LadeOptionalVerfuegbareEinstellungen gives an empty list for any formula.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Logik.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Filter;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The catalogue of evaluation modules. No file names the product's modules and formulas; this catalogue is chosen
    /// (README: the statistics engine): a module for each filter group of the statistics whose rows the database keeps
    /// with a date (orders, purchase orders, returns), each with the number of its documents and the sum of its
    /// positions' values.
    /// </summary>
    public static class BaukastenAuswertungsModule
    {
        /// <summary>
        /// DISTINCT counts each document once, even though the source joins one row per position:
        /// an order with three positions adds 1, not 3.
        /// </summary>
        private const string Anzahl = "COUNT(DISTINCT Werte.Beleg)";
        /// <summary>
        /// Adds the value of every position. For sales the value is net price times quantity, so
        /// positions of 10.00 × 2 and 5.00 × 1 give 25.00. For returns it is the returned quantity,
        /// which is why that formula is Decimal and not currency.
        /// </summary>
        private const string Summe = "SUM(Werte.Wert)";

        /// <summary>
        /// The formula keys 1001 to 1006 differ across all modules, which FindeFormel relies on to
        /// return one formula per key. A filter may appear in several modules' maps with different
        /// columns, as the customer filter does here; each module keeps its own map.
        /// </summary>
        public static IReadOnlyList<BausteinAuswertungsModul> Alle { get; } = new[]
        {
            Neu(1, "Verkauf", "dbo.tBestellung JOIN dbo.tbestellpos ON tbestellpos.tBestellung_kBestellung = tBestellung.kBestellung",
                "tBestellung.kBestellung", "tBestellung.dErstellt", "tbestellpos.fVKNetto * tbestellpos.nAnzahl", "tBestellung.kFirma",
                new Dictionary<IStatistikfilter, string>
                {
                    { BaukastenVerfuegbareFilter.BestellungFirmaFilter, "tBestellung.kFirma" },
                    { BaukastenVerfuegbareFilter.BestellungBenutzerFilter, "tBestellung.kBenutzer" },
                    { BaukastenVerfuegbareFilter.BestellungShopFilter, "tBestellung.kShop" },
                    { BaukastenVerfuegbareFilter.BestellungZahlungsartFilter, "tBestellung.kZahlungsArt" },
                    { BaukastenVerfuegbareFilter.BestellungFarbkodierungFilter, "tBestellung.kColor" },
                    { BaukastenVerfuegbareFilter.Mehrwertsteuer, "tbestellpos.fMwSt" },
                    { BaukastenVerfuegbareFilter.KundenauswahlFilter, "tBestellung.tKunde_kKunde" },
                    { BaukastenVerfuegbareFilter.ArtikelauswahlFilter, "tbestellpos.tArtikel_kArtikel" }
                },
                "Aufträge", (1001, "Anzahl Aufträge", Anzahl, SpaltenDatenTyp.Integer), (1002, "Umsatz netto", Summe, SpaltenDatenTyp.Währung)),
            Neu(2, "Einkauf", "dbo.tLieferantenBestellung JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung",
                "tLieferantenBestellung.kLieferantenBestellung", "tLieferantenBestellung.dErstellt", "tLieferantenBestellungPos.fEKNetto * tLieferantenBestellungPos.fMenge",
                "tLieferantenBestellung.kFirma",
                new Dictionary<IStatistikfilter, string>
                {
                    { BaukastenVerfuegbareFilter.EinkaufFirmaFilter, "tLieferantenBestellung.kFirma" },
                    { BaukastenVerfuegbareFilter.EinkaufBenutzerFilter, "tLieferantenBestellung.kBenutzer" },
                    { BaukastenVerfuegbareFilter.EinkaufLieferantFilter, "tLieferantenBestellung.kLieferant" },
                    { BaukastenVerfuegbareFilter.EinkaufLaegerFilter, "tLieferantenBestellung.kLager" },
                    { BaukastenVerfuegbareFilter.EinkaufSpracheFilter, "tLieferantenBestellung.kSprache" },
                    { BaukastenVerfuegbareFilter.EinkaufStatusFilter, "tLieferantenBestellung.nStatus" }
                },
                "Lieferantenbestellungen", (1003, "Anzahl Lieferantenbestellungen", Anzahl, SpaltenDatenTyp.Integer), (1004, "Einkaufswert netto", Summe, SpaltenDatenTyp.Währung)),
            Neu(3, "Retouren", "dbo.tRMRetoure JOIN dbo.tRMRetourePos ON tRMRetourePos.kRMRetoure = tRMRetoure.kRMRetoure",
                "tRMRetoure.kRMRetoure", "tRMRetoure.dErstellt", "tRMRetourePos.fAnzahl", "tRMRetoure.kFirma",
                new Dictionary<IStatistikfilter, string>
                {
                    { BaukastenVerfuegbareFilter.RetoureFirmaFilter, "tRMRetoure.kFirma" },
                    { BaukastenVerfuegbareFilter.RetoureWarenlagerfilter, "tRMRetoure.kWarenlager" },
                    { BaukastenVerfuegbareFilter.RetourenHerkunftFilter, "tRMRetoure.nHerkunft" },
                    { BaukastenVerfuegbareFilter.RetourengrundNameFilter, "tRMRetourePos.kRMGrund" },
                    { BaukastenVerfuegbareFilter.RetourenposZustandNameFilter, "tRMRetourePos.kZustand" },
                    { BaukastenVerfuegbareFilter.KundenauswahlFilter, "tRMRetoure.kKunde" }
                },
                "Retouren", (1005, "Anzahl Retouren", Anzahl, SpaltenDatenTyp.Integer), (1006, "Retournierte Menge", Summe, SpaltenDatenTyp.Decimal))
        };

        /// <summary>The formula of the key, null where the catalogue has none.</summary>
        public static BausteinStatistikFormel FindeFormel(int id)
        {
            // Searches in catalogue order: module, then category, then formula. An unknown key
            // such as 1007 gives null, so callers must check the result.
            return Alle.SelectMany(modul => modul.Kategorien).SelectMany(kategorie => kategorie.Formeln).FirstOrDefault(formel => formel.Id == id);
        }

        /// <summary>
        /// The optional settings a formula offers beside grouping, period and filters: none of the catalogue's formulas
        /// offers one.
        /// </summary>
        public static List<BausteinOptionaleEinstellung> LadeOptionalVerfuegbareEinstellungen(BausteinStatistikFormel formel)
        {
            // The formula is not read, and a new list is made on every call, so a caller that adds
            // to it changes no one else's list.
            return new List<BausteinOptionaleEinstellung>();
        }

        /// <summary>
        /// Each tuple in formeln becomes one formula of the module's single category; kategorieName
        /// names that category.
        /// </summary>
        private static BausteinAuswertungsModul Neu(int id, string name, string quelle, string beleg, string datum, string wert, string firma,
            IReadOnlyDictionary<IStatistikfilter, string> filter, string kategorieName,
            params (int Id, string Name, string Aggregat, SpaltenDatenTyp Datentyp)[] formeln)
        {
            var modul = new BausteinAuswertungsModul(id, name, quelle, beleg, datum, wert, firma, filter);
            // The category is created with its module and before its formulas, because each
            // formula is created with its category; this links formula to category to module.
            var kategorie = new BausteinModulKategorie(modul, kategorieName);
            kategorie.Formeln.AddRange(formeln.Select(f => new BausteinStatistikFormel(f.Id, kategorie, f.Name, f.Aggregat, f.Datentyp)));
            // The category is added to the module only once all its formulas are in it.
            modul.Kategorien.Add(kategorie);
            return modul;
        }
    }
}
