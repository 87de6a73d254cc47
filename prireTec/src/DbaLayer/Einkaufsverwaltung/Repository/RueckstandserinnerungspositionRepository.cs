/*
 * Reads the positions of one backlog reminder from its position table, narrowed to the reminder
 * that the filter names and sorted by position key. The column names are unqualified because only
 * one table is queried.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen einer Rückstandserinnerung.
    /// </summary>
    public class RueckstandserinnerungspositionRepository
    {
        /// <summary>
        /// filter.RueckstandserinnerungBase is dereferenced and must be set.
        /// </summary>
        public IEnumerable<RueckstandserinnerungspositionBase> FindAll(RueckstandserinnerungspositionFilter filter)
        {
            // A null custom query means Lesen adds no join and no Zusatzspalten. EKNettoGesamt is
            // calculated here, not in SQL, for example 3 × 2.50 = 7.50, and a NULL in either
            // column counts as 0.
            return new EinkaufListenabfrage(
                    @"kLieferantenBestellungErinnerungPos, kLieferantenBestellungErinnerung, cArtNr, cLieferantenArtNr, cName, fUST, fAnzahl, fEKNetto, cHinweis",
                    "tLieferantenBestellungErinnerungPos",
                    "kLieferantenBestellungErinnerungPos")
                .Wo("kLieferantenBestellungErinnerung = {0}", filter.RueckstandserinnerungBase.Id)
                .Lesen(null, "kLieferantenBestellungErinnerungPos", row => new RueckstandserinnerungspositionBase
                {
                    Id = Zahl(row, "kLieferantenBestellungErinnerungPos"),
                    LieferantenBestellungErinnerungId = Zahl(row, "kLieferantenBestellungErinnerung"),
                    ArtNr = Text(row, "cArtNr"),
                    LieferantenArtNr = Text(row, "cLieferantenArtNr"),
                    Name = Text(row, "cName"),
                    UST = Betrag(row, "fUST"),
                    Anzahl = Betrag(row, "fAnzahl"),
                    EKNetto = Betrag(row, "fEKNetto"),
                    EKNettoGesamt = Betrag(row, "fAnzahl") * Betrag(row, "fEKNetto"),
                    Hinweis = Text(row, "cHinweis")
                });
        }
    }
}
