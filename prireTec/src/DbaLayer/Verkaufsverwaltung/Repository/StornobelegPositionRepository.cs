using System.Collections.Generic;
using System.Data;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen eines Stornobelegs: die Positionen der stornierten Rechnung aus Rechnung.tRechnungPosition, mit
    /// den Spalten, die die Rechnungspositionen lesen (keine Datei nennt Preise oder Väter einer Rechnungsposition).
    /// </summary>
    public class StornobelegPositionRepository
    {
        /// <summary>Die Positionen des Stornobelegs, den der Filter nennt, in der Reihenfolge ihrer Schlüssel; ohne Beleg keine.</summary>
        public IEnumerable<StornobelegpositionBase> FindAll(StornobelegPositionFilter filter)
        {
            var positionen = new List<StornobelegpositionBase>();
            if (filter.kStornobeleg <= 0)
                return positionen;

            DataTable tabelle = DB.getDataRows(@"SELECT tRechnungPosition.kRechnungPosition, tRechnungPosition.kArtikel, tRechnungPosition.cArtNr, tRechnungPosition.cName, tRechnungPosition.fAnzahl
                FROM Rechnung.tRechnungStorno
                JOIN Rechnung.tRechnungPosition ON tRechnungPosition.kRechnung = tRechnungStorno.kRechnung
                WHERE tRechnungStorno.kRechnungStorno = @kRechnungStorno ORDER BY tRechnungPosition.kRechnungPosition",
                new pelriTix("@kRechnungStorno", filter.kStornobeleg));
            foreach (DataRow row in tabelle.Rows)
            {
                positionen.Add(new StornobelegpositionBase
                {
                    kStornobelegPos = VorgangAbfrage.Zahl(row, "kRechnungPosition"),
                    kArtikel = VorgangAbfrage.Zahl(row, "kArtikel"),
                    Artikelnummer = VorgangAbfrage.Text(row, "cArtNr"),
                    Beschreibung = VorgangAbfrage.Text(row, "cName"),
                    Anzahl = row.IsNull("fAnzahl") ? (decimal?)null : System.Convert.ToDecimal(row["fAnzahl"])
                });
            }
            return positionen;
        }
    }
}
