/*
 * Reads the purchasing list for its view, along with the supplier and warehouse choices used when
 * editing a list row. FindAll builds an EinkaufListenabfrage from the list's columns and joins,
 * adds the filter's search, supplier and warehouse conditions, and turns each result row into a
 * LieferartikelBase through the static readers imported from EinkaufListenabfrage. The two lookup
 * methods query the database directly and map each row into a selection entity. Missing or NULL
 * columns read as 0 or an empty string, not as errors.
 */
using System.Collections.Generic;
using System.Data;
using prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Entity;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Einkaufsliste (tArtikelEinkaufsliste) mit Artikel, gewähltem Lieferanten und Beständen, und die Lieferanten
    /// eines Artikels.
    /// </summary>
    public class EinkaufslisteRepository
    {
        /// <summary>Die Artikel der Einkaufsliste, nach Artikelnummer.</summary>
        public IEnumerable<LieferartikelBase> FindAll(EinkaufslisteFilter filter)
        {
            // The key is tArtikelEinkaufsliste.kArtikelEinkaufsliste, so a custom query is joined
            // on its own kArtikelEinkaufsliste column and must return it. Supplier columns come
            // from the tLiefArtikel row of this article with the row's chosen supplier, and are
            // NULL when there is none. The fBestellmengeGesamt subquery sums fAnzahl over every
            // list row of the same article, with no filter applied. Only the description row with
            // kSprache and kPlattform both 1 is joined. A search with no fields chosen compares
            // article number, name, barcode and cHAN. A search with text takes @p0, and the later
            // conditions take the next numbers.
            var abfrage = new EinkaufListenabfrage(
                    @"tArtikelEinkaufsliste.kArtikelEinkaufsliste, tArtikelEinkaufsliste.kArtikel, tArtikel.cArtNr, tArtikel.cBarcode, tArtikelBeschreibung.cName,
                      tArtikelEinkaufsliste.fAnzahl, tArtikel.cTeilbar, tArtikelEinkaufsliste.kLieferant, tLieferant.cFirma AS cLieferant, tLiefArtikel.nMindestAbnahme,
                      tArtikelEinkaufsliste.cHinweis, tArtikelEinkaufsliste.fAnzahl AS fAufEinkaufsliste, tLiefArtikel.fEKNetto, tLiefArtikel.nLieferzeit, tLiefArtikel.nLagerbestand,
                      tLiefArtikel.nAbnahmeIntervall, tLiefArtikel.cWaehrung, tLagerbestand.fVerfuegbar, tArtikel.nMidestbestand, tLagerbestand.fZulauf, tLagerbestand.fLagerbestandEigen,
                      tArtikelEinkaufsliste.fAnzahl * tLiefArtikel.fEKNetto AS fEKNettoGesamt, tArtikel.fEKNetto AS fArtikelGLD, tBenutzer.cName AS cBenutzer,
                      tArtikelEinkaufsliste.dErstellt, tLagerbestand.fInAuftraegen, tArtikel.cHAN, tLiefArtikel.cLiefArtNr, tLiefArtikel.cName AS cNameBeimLieferanten,
                      tArtikel.kSteuerklasse, tArtikelEinkaufsliste.kWarenlager, tWarenLager.cName AS cWarenlager, tArtikel.cAktiv, tLieferant.nStandardLager,
                      (SELECT SUM(Gesamt.fAnzahl) FROM tArtikelEinkaufsliste AS Gesamt WHERE Gesamt.kArtikel = tArtikelEinkaufsliste.kArtikel) AS fBestellmengeGesamt",
                    @"tArtikelEinkaufsliste
                      JOIN tArtikel ON tArtikel.kArtikel = tArtikelEinkaufsliste.kArtikel
                      LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                      LEFT JOIN tLieferant ON tLieferant.kLieferant = tArtikelEinkaufsliste.kLieferant
                      LEFT JOIN tLiefArtikel ON tLiefArtikel.tArtikel_kArtikel = tArtikelEinkaufsliste.kArtikel AND tLiefArtikel.tLieferant_kLieferant = tArtikelEinkaufsliste.kLieferant
                      LEFT JOIN tLagerbestand ON tLagerbestand.kArtikel = tArtikel.kArtikel
                      LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = tArtikelEinkaufsliste.kBenutzer
                      LEFT JOIN tWarenLager ON tWarenLager.kWarenLager = tArtikelEinkaufsliste.kWarenlager",
                    "tArtikelEinkaufsliste.kArtikelEinkaufsliste")
                .Suche(filter.LieferartikelSuche, "{0}", "tArtikel.cArtNr", "tArtikelBeschreibung.cName", "tArtikel.cBarcode", "tArtikel.cHAN");
            // Only a positive supplier key narrows the list; 0 or less keeps every supplier.
            if (filter.Lieferant > 0)
                abfrage.Wo("tArtikelEinkaufsliste.kLieferant = {0}", filter.Lieferant);
            // Likewise, 0 or less keeps every warehouse.
            if (filter.WarenlagerId > 0)
                abfrage.Wo("tArtikelEinkaufsliste.kWarenlager = {0}", filter.WarenlagerId);
            // Sorted by article number. Columns of the filter's custom query that come after its
            // own columns end up in each row's Zusatzspalten.
            return abfrage.Lesen(filter.CustomSqlText, "tArtikel.cArtNr", row =>
                {
                    // Read once so that Fehlbestand, Verfuegbar and Mindestbestand use the same
                    // values; NULL reads as 0.
                    var verfuegbar = Betrag(row, "fVerfuegbar");
                    // The column is spelled nMidestbestand in the SELECT, and the name here must
                    // match it exactly, or Betrag returns 0.
                    var mindestbestand = Betrag(row, "nMidestbestand");
                    // Fehlbestand is the amount below the minimum stock, for example available 3
                    // and minimum 10 gives 7, while available 12 gives 0. Teilbar is true only for
                    // "Y". ArtikelAktiv is false only for "N", so an empty value counts as active.
                    // A NULL dErstellt becomes default(DateTime). AufEinkaufslisteGesetzt reads
                    // the same fAnzahl under its alias.
                    return new LieferartikelBase
                    {
                        Id = Zahl(row, "kArtikelEinkaufsliste"),
                        ArtikelId = Zahl(row, "kArtikel"),
                        ArtNr = Text(row, "cArtNr"),
                        Barcode = Text(row, "cBarcode"),
                        Name = Text(row, "cName"),
                        Anzahl = Betrag(row, "fAnzahl"),
                        Teilbar = Text(row, "cTeilbar") == "Y",
                        LieferantId = Zahl(row, "kLieferant"),
                        LieferantName = Text(row, "cLieferant"),
                        kWarenlager = Zahl(row, "kWarenlager"),
                        WarenlagerName = Text(row, "cWarenlager"),
                        StandardLager = ZahlOderNull(row, "nStandardLager"),
                        ArtikelAktiv = Text(row, "cAktiv") != "N",
                        BestellmengeGesamt = Betrag(row, "fBestellmengeGesamt"),
                        MindestAbnahme = (double)Betrag(row, "nMindestAbnahme"),
                        Hinweis = Text(row, "cHinweis"),
                        AufEinkaufslisteGesetzt = Betrag(row, "fAufEinkaufsliste"),
                        EKNettoAktuell = Betrag(row, "fEKNetto"),
                        Lieferzeit = Zahl(row, "nLieferzeit"),
                        LiefBestand = Betrag(row, "nLagerbestand"),
                        AbnahmeIntervall = Betrag(row, "nAbnahmeIntervall"),
                        WaehrungISO = Text(row, "cWaehrung"),
                        Fehlbestand = verfuegbar < mindestbestand ? mindestbestand - verfuegbar : 0,
                        Verfuegbar = verfuegbar,
                        Mindestbestand = mindestbestand,
                        Zulauf = Betrag(row, "fZulauf"),
                        LagerbestandEigen = Betrag(row, "fLagerbestandEigen"),
                        EkNettoGesamt = Betrag(row, "fEKNettoGesamt"),
                        ArtikelGld = Betrag(row, "fArtikelGLD"),
                        NameBenutzer = Text(row, "cBenutzer"),
                        Erstellt = Datum(row, "dErstellt") ?? default,
                        Reserviert = Betrag(row, "fInAuftraegen"),
                        HAN = Text(row, "cHAN"),
                        EinkaufslisteEntity = new EinkaufslisteEntity
                        {
                            kArtikelEinkaufsliste = Zahl(row, "kArtikelEinkaufsliste"),
                            kLieferant = Zahl(row, "kLieferant"),
                            kArtikel = Zahl(row, "kArtikel"),
                            cArtNr = Text(row, "cArtNr"),
                            cName = Text(row, "cName"),
                            fAnzahl = Betrag(row, "fAnzahl"),
                            cHinweis = Text(row, "cHinweis"),
                            fEKNettoAktuell = Betrag(row, "fEKNetto"),
                            nLieferzeit = Zahl(row, "nLieferzeit"),
                            cLiefArtNr = Text(row, "cLiefArtNr"),
                            cNameBeimLieferanten = Text(row, "cNameBeimLieferanten"),
                            kSteuerklasse = Zahl(row, "kSteuerklasse")
                        }
                    };
                });
        }

        /// <summary>Die Lieferanten des Artikels (alle aktiven, wenn kein Artikel genannt ist), nach Firma.</summary>
        public IEnumerable<LieferantAuswahlEntity> GetLieferanten(int kArtikel)
        {
            var lieferanten = new List<LieferantAuswahlEntity>();
            // With an article key, only suppliers that have a tLiefArtikel row for it are listed,
            // whether or not they are active. Otherwise, every supplier with cAktiv 'Y' is listed.
            var tabelle = kArtikel > 0
                ? DB.getDataRows(@"SELECT tLieferant.kLieferant, tLieferant.cFirma FROM tLieferant JOIN tLiefArtikel ON tLiefArtikel.tLieferant_kLieferant = tLieferant.kLieferant
                                   WHERE tLiefArtikel.tArtikel_kArtikel = @kArtikel ORDER BY tLieferant.cFirma", new pelriTix("@kArtikel", kArtikel))
                : DB.getDataRows("SELECT kLieferant, cFirma FROM tLieferant WHERE cAktiv = 'Y' ORDER BY cFirma");
            foreach (DataRow row in tabelle.Rows)
            {
                // A NULL firm name becomes an empty DisplayValue.
                lieferanten.Add(new LieferantAuswahlEntity { kLieferant = Zahl(row, "kLieferant"), DisplayValue = Text(row, "cFirma") });
            }

            return lieferanten;
        }

        /// <summary>Die Warenlager, die eine Zeile der Einkaufsliste haben kann, nach Name.</summary>
        public IEnumerable<WarenlagerAuswahlEntity> GetWarenlager()
        {
            var warenlager = new List<WarenlagerAuswahlEntity>();
            // Every warehouse is listed, with no condition, sorted by name.
            foreach (DataRow row in DB.getDataRows("SELECT kWarenLager, cName FROM tWarenLager ORDER BY cName").Rows)
            {
                warenlager.Add(new WarenlagerAuswahlEntity { kWarenLager = Zahl(row, "kWarenLager"), DisplayValue = Text(row, "cName") });
            }

            return warenlager;
        }
    }
}
