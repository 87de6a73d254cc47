/*
 * Reads the suppliers list. A single EinkaufListenabfrage covers the supplier columns and the
 * language name, narrowed only by the filter's search and optionally joined to the user's custom
 * query. Each row becomes a LieferantBase, with missing or NULL values as empty strings.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Lieferanten der Lieferantenliste.
    /// </summary>
    public class LieferantRepository
    {
        /// <summary>Die Lieferanten, die der Filter wählt, nach Firma.</summary>
        public IEnumerable<LieferantBase> FindAll(LieferantFilter filter)
        {
            // Because the key is tLieferant.kLieferant, a custom query is joined on its own
            // kLieferant column. A search with no fields chosen compares firm, supplier number,
            // contact and city, and an empty search adds no condition. The language name comes
            // through the LEFT JOIN, so a supplier without a language stays in the list with an
            // empty Sprache. The last flag is true only for a non-NULL, nonzero value. Results are
            // sorted by firm.
            return new EinkaufListenabfrage(
                    @"tLieferant.kLieferant, tLieferant.cLiefNr, tLieferant.cFirma, tLieferant.cFirmenZusatz, tLieferant.cKontakt, tLieferant.cTelZentralle,
                      tLieferant.cTelDurchwahl, tLieferant.cFax, tLieferant.cOrt, tLieferant.cLand, tLieferant.cEigeneKNr, tLieferant.cPLZ, tLieferant.cStrasse,
                      tLieferant.cEMail, tSprache.cNameDeu AS cSprache, tLieferant.cAnmerkung, tLieferant.nCylatroFulfillment",
                    "tLieferant LEFT JOIN tSprache ON tSprache.kSprache = tLieferant.kSprache",
                    "tLieferant.kLieferant")
                .Suche(filter.LieferantSuche, "{0}", "tLieferant.cFirma", "tLieferant.cLiefNr", "tLieferant.cKontakt", "tLieferant.cOrt")
                .Lesen(filter.CustomSqlText, "tLieferant.cFirma", row => new LieferantBase
                {
                    Id = Zahl(row, "kLieferant"),
                    Lieferantennummer = Text(row, "cLiefNr"),
                    Firma = Text(row, "cFirma"),
                    FirmaZusatz = Text(row, "cFirmenZusatz"),
                    Kontakt = Text(row, "cKontakt"),
                    TelZentrale = Text(row, "cTelZentralle"),
                    TelDurchwahl = Text(row, "cTelDurchwahl"),
                    Fax = Text(row, "cFax"),
                    Ort = Text(row, "cOrt"),
                    Land = Text(row, "cLand"),
                    EigeneKundennummer = Text(row, "cEigeneKNr"),
                    Plz = Text(row, "cPLZ"),
                    Strasse = Text(row, "cStrasse"),
                    EMail = Text(row, "cEMail"),
                    Sprache = Text(row, "cSprache"),
                    Anmerkung = Text(row, "cAnmerkung"),
                    IstCylatroFulfillment = Ja(row, "nCylatroFulfillment")
                });
        }
    }
}
