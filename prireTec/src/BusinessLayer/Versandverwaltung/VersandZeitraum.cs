using System;

namespace prireTec.BusinessLayer.Versandverwaltung
{
    /// <summary>
    /// The period of a shipping or transfer list's filter: the rows from <see cref="Von"/> up to <see cref="Bis"/>; an open
    /// end does not restrict. <see cref="Modus"/> names the date the period is meant for.
    /// </summary>
    public class VersandZeitraum
    {
        public enum ZeitraumModus
        {
            Default,
            Zeitfenster,
            LieferscheinDatum
        }

        public VersandZeitraum(ZeitraumModus modus, DateTime? von, DateTime? bis)
        {
            Modus = modus;
            Von = von;
            Bis = bis;
        }

        /// <summary>No restriction.</summary>
        public static VersandZeitraum Default => new VersandZeitraum(ZeitraumModus.Default, null, null);

        public ZeitraumModus Modus { get; }

        public DateTime? Von { get; }

        public DateTime? Bis { get; }

        public override bool Equals(object obj)
        {
            return obj is VersandZeitraum other && other.Modus == Modus && other.Von == Von && other.Bis == Bis;
        }

        public override int GetHashCode()
        {
            return Modus.GetHashCode() ^ Von.GetHashCode() ^ Bis.GetHashCode();
        }
    }
}
