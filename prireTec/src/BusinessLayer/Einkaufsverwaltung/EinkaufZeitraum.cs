using System;

namespace prireTec.BusinessLayer.Einkaufsverwaltung
{
    /// <summary>
    /// The period of the purchasing lists' filters: the rows created from <see cref="Von"/> up to <see cref="Bis"/>; an
    /// open end does not restrict.
    /// </summary>
    public class EinkaufZeitraum
    {
        public EinkaufZeitraum(DateTime? von, DateTime? bis)
        {
            Von = von;
            Bis = bis;
        }

        /// <summary>No restriction.</summary>
        public static EinkaufZeitraum Alle => new EinkaufZeitraum(null, null);

        public DateTime? Von { get; }

        public DateTime? Bis { get; }

        public override bool Equals(object obj)
        {
            return obj is EinkaufZeitraum other && other.Von == Von && other.Bis == Bis;
        }

        public override int GetHashCode()
        {
            return Von.GetHashCode() ^ Bis.GetHashCode();
        }
    }
}
