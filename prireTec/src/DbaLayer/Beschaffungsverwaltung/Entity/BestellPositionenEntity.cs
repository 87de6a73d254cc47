using System;

namespace prireTec.DbaLayer.Beschaffungsverwaltung.Entity
{
    /// <summary>
    /// Eine Position einer Lieferantenbestellung (tLieferantenBestellungPos) mit ihrer Bestätigung durch den Lieferanten.
    /// </summary>
    public class BestellPositionenEntity
    {
        /// <summary>kLieferantenBestellungPos.</summary>
        public int kBestellungPos { get; set; }

        /// <summary>kLieferantenBestellung.</summary>
        public int kBestellung { get; set; }

        public decimal? fBestaetigteMenge { get; set; }

        public DateTime? dBestaetigtesLieferdatum { get; set; }

        public decimal? fBestaetigterPreis { get; set; }

        public bool? nPositionBestaetigt { get; set; }
    }
}
