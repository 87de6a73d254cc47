using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral
{
    /// <summary>
    /// The period of an Amazon list's filter: <see cref="Modus"/> says how <see cref="Value"/> restricts the rows
    /// (the day, month or year of the date, or from the date on); <see cref="ZeitraumModus.Alle"/> (the default) does not
    /// restrict.
    /// </summary>
    [Serializable]
    public struct AmazonZeitraum
    {
        public enum ZeitraumModus
        {
            Alle,
            Tag,
            Monat,
            Jahr,
            Fest,
            Bestelldatum
        }

        public AmazonZeitraum(ZeitraumModus modus, DateTime value)
        {
            Modus = modus;
            Value = value;
        }

        /// <summary>No restriction.</summary>
        public static AmazonZeitraum Default => new AmazonZeitraum(ZeitraumModus.Alle, DateTime.MinValue);

        public ZeitraumModus Modus { get; }

        public DateTime Value { get; }

        /// <summary>The first moment of the period; none for <see cref="ZeitraumModus.Alle"/>.</summary>
        public DateTime? Von
        {
            get
            {
                switch (Modus)
                {
                    case ZeitraumModus.Alle:
                        return null;
                    case ZeitraumModus.Monat:
                        return new DateTime(Value.Year, Value.Month, 1);
                    case ZeitraumModus.Jahr:
                        return new DateTime(Value.Year, 1, 1);
                    default:
                        return Value.Date;
                }
            }
        }

        /// <summary>The moment after the period; none where it is open (<see cref="ZeitraumModus.Fest"/>: from the date on).</summary>
        public DateTime? Bis
        {
            get
            {
                switch (Modus)
                {
                    case ZeitraumModus.Tag:
                    case ZeitraumModus.Bestelldatum:
                        return Value.Date.AddDays(1);
                    case ZeitraumModus.Monat:
                        return new DateTime(Value.Year, Value.Month, 1).AddMonths(1);
                    case ZeitraumModus.Jahr:
                        return new DateTime(Value.Year, 1, 1).AddYears(1);
                    default:
                        return null;
                }
            }
        }
    }
}
