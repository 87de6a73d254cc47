using System;

namespace prireTec.BusinessLayer.Verkaufsverwaltung
{
    /// <summary>
    /// The period of the sales lists' filters: the documents created from <see cref="Von"/> up to <see cref="Bis"/>; an
    /// open end does not restrict.
    /// </summary>
    public class VerkaufZeitraum
    {
        public VerkaufZeitraum(DateTime? von, DateTime? bis)
        {
            Von = von;
            Bis = bis;
        }

        public DateTime? Von { get; }

        public DateTime? Bis { get; }

        public override bool Equals(object obj)
        {
            return obj is VerkaufZeitraum other && other.Von == Von && other.Bis == Bis;
        }

        public override int GetHashCode()
        {
            return Von.GetHashCode() ^ Bis.GetHashCode();
        }
    }
}
