/*
 * Carries one position of a back-order reminder as plain settable values, listed for the reminder
 * that RueckstandserinnerungspositionFilter holds once that reminder's Id is above 0.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste
{
    /// <summary>
    /// A position of a back-order reminder (tLieferantenBestellungErinnerungPos).
    /// </summary>
    public class RueckstandserinnerungspositionBase : EinkaufListenzeile
    {
        public int LieferantenBestellungErinnerungId { get; set; }

        public string ArtNr { get; set; }

        public string LieferantenArtNr { get; set; }

        public string Name { get; set; }

        public decimal UST { get; set; }

        public decimal Anzahl { get; set; }

        public decimal EKNetto { get; set; }

        /// <summary>
        /// Set from outside, not worked out here from Anzahl and EKNetto.
        /// </summary>
        public decimal EKNettoGesamt { get; set; }

        public string Hinweis { get; set; }
    }
}
