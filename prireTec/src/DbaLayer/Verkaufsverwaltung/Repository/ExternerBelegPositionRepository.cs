using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen eines externen Belegs. Keine Datei nennt ihre Tabelle: Rechnung.tExternerBelegPosition und ihre
    /// Spalten (kExternerBelegPosition, kExternerBeleg, kExternerBelegPositionVater, cArtNr, fAnzahl, fSummeBrutto) sind
    /// gewählt.
    /// </summary>
    public class ExternerBelegPositionRepository
    {
        /// <summary>Die Positionen des Belegs, den der Filter nennt, in der Reihenfolge ihrer Schlüssel; ohne Beleg keine.</summary>
        public IEnumerable<ExternerBelegPositionBase> FindAll(ExternerBelegPositionFilter filter, CancellationToken cancellationToken)
        {
            var positionen = new List<ExternerBelegPositionBase>();
            if (filter.kExternerBeleg <= 0)
                return positionen;

            DataTable tabelle = DB.getDataRows(@"SELECT kExternerBelegPosition, kExternerBelegPositionVater, cArtNr, fAnzahl, fSummeBrutto
                FROM Rechnung.tExternerBelegPosition WHERE kExternerBeleg = @kExternerBeleg ORDER BY kExternerBelegPosition",
                new pelriTix("@kExternerBeleg", filter.kExternerBeleg));
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                positionen.Add(new ExternerBelegPositionBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kExternerBelegPosition"),
                    ExternerBelegPositionPositionVaterId = VorgangAbfrage.Zahl(row, "kExternerBelegPositionVater"),
                    Artikelnummer = VorgangAbfrage.Text(row, "cArtNr"),
                    Anzahl = VorgangAbfrage.Betrag(row, "fAnzahl"),
                    SummeBrutto = VorgangAbfrage.Betrag(row, "fSummeBrutto")
                });
            }
            return positionen;
        }
    }
}
