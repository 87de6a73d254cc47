/*
 * Carries one incoming invoice position as plain values a loader fills, next to the key and the
 * extra query columns of EinkaufListenzeile.
 */
using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste
{
    /// <summary>
    /// A position of an incoming invoice (tEingangsrechnungPos).
    /// </summary>
    public class EingangsrechnungPosBase : EinkaufListenzeile
    {
        public int ArtikelId { get; set; }

        public string ArtNr { get; set; }

        public string LieferantenArtNr { get; set; }

        public string Name { get; set; }

        public string LieferantenBezeichnung { get; set; }

        public decimal MwSt { get; set; }

        public string Einheit { get; set; }

        public decimal EkNetto { get; set; }

        /// <summary>
        /// Set as given: no code here ties EkNettoGesamt and EkBruttoGesamt to the unit prices
        /// times Menge.
        /// </summary>
        public decimal EkNettoGesamt { get; set; }

        public decimal EkBrutto { get; set; }

        public decimal EkBruttoGesamt { get; set; }

        public string Hinweis { get; set; }

        public string Han { get; set; }

        public decimal Menge { get; set; }
    }
}
