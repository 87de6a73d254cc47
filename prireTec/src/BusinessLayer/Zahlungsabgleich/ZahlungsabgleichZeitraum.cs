using System;

namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// The period of a payment matching list's filter: the rows from <see cref="Von"/> up to <see cref="Bis"/>; an open
    /// end does not restrict. <see cref="Modus"/> is how the period is chosen (a range, a point of time, one day).
    /// </summary>
    public class ZahlungsabgleichZeitraum
    {
        public enum ZeitraumModus
        {
            Zeitraum,
            Zeitpunkt,
            Einzeltag
        }

        public ZahlungsabgleichZeitraum(ZeitraumModus modus, DateTime? von, DateTime? bis)
        {
            Modus = modus;
            Von = von;
            Bis = bis;
        }

        /// <summary>No restriction.</summary>
        public static ZahlungsabgleichZeitraum Default => new ZahlungsabgleichZeitraum(ZeitraumModus.Zeitraum, null, null);

        public ZeitraumModus Modus { get; }

        public DateTime? Von { get; }

        public DateTime? Bis { get; }

        public override bool Equals(object obj)
        {
            return obj is ZahlungsabgleichZeitraum other && other.Modus == Modus && other.Von == Von && other.Bis == Bis;
        }

        public override int GetHashCode()
        {
            return Modus.GetHashCode() ^ Von.GetHashCode() ^ Bis.GetHashCode();
        }
    }
}
