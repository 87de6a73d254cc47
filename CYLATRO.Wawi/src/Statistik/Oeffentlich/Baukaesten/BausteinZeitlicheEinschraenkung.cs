/*
 * Turns a choice of period into its first and last day for a given today, both at midnight. Von
 * covers the fixed templates; any other template falls through to the dynamic types, which count
 * back DynamischeAnzahl days, months or years, the current one included. Bis is today, except for
 * last month and last year.
 */
using System;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;

namespace CYLATRO.Statistik.Oeffentlich.Baukaesten
{
    /// <summary>
    /// The period of an evaluation: one relative to today, or the last <see cref="DynamischeAnzahl"/> days, months or
    /// years; <see cref="Von"/> and <see cref="Bis"/> give its first and last day for a given today.
    /// </summary>
    public sealed class BausteinZeitlicheEinschraenkung
    {
        public BausteinZeitlicheEinschraenkung(ZeitraumTemplateTyp typ)
        {
            ZeitraumTemplateTyp = typ;
        }

        public static BausteinZeitlicheEinschraenkung DieserMonat => new BausteinZeitlicheEinschraenkung(ZeitraumTemplateTyp.DieserMonat);

        public ZeitraumTemplateTyp ZeitraumTemplateTyp { get; set; }

        public DynamischeTypen DynamischerTyp { get; set; }

        /// <summary>
        /// The default of 1 makes a dynamic period cover only the current day, month or year.
        /// </summary>
        public int DynamischeAnzahl { get; set; } = 1;

        public DateTime Von(DateTime heute)
        {
            var tag = heute.Date;
            var monat = new DateTime(tag.Year, tag.Month, 1);
            switch (ZeitraumTemplateTyp)
            {
                case ZeitraumTemplateTyp.Heute:
                    return tag;
                case ZeitraumTemplateTyp.DieserMonat:
                    return monat;
                case ZeitraumTemplateTyp.LetzterMonat:
                    // On the first of January, AddMonths(-1) gives the first of December of the
                    // year before.
                    return monat.AddMonths(-1);
                case ZeitraumTemplateTyp.DiesesJahr:
                    return new DateTime(tag.Year, 1, 1);
                case ZeitraumTemplateTyp.LetztesJahr:
                    return new DateTime(tag.Year - 1, 1, 1);
                default:
                    // A count below 1 counts as 1. The current unit is one of the N, so N = 3 by
                    // months, in month 5, starts on the first of month 3.
                    var anzahl = Math.Max(1, DynamischeAnzahl) - 1;
                    switch (DynamischerTyp)
                    {
                        case DynamischeTypen.LetztenN_MonateAngefangenBeiHeute:
                            return monat.AddMonths(-anzahl);
                        case DynamischeTypen.LetztenN_JahreAngefangenBeiHeute:
                            return new DateTime(tag.Year - anzahl, 1, 1);
                        default:
                            // Any dynamic type other than months and years counts back in days.
                            return tag.AddDays(-anzahl);
                    }
            }
        }

        /// <summary>The last day of the period (whole).</summary>
        public DateTime Bis(DateTime heute)
        {
            var tag = heute.Date;
            switch (ZeitraumTemplateTyp)
            {
                case ZeitraumTemplateTyp.LetzterMonat:
                    // The first of this month minus one day is the last day of last month,
                    // whatever its length.
                    return new DateTime(tag.Year, tag.Month, 1).AddDays(-1);
                case ZeitraumTemplateTyp.LetztesJahr:
                    return new DateTime(tag.Year - 1, 12, 31);
                default:
                    // Dynamic periods, this month and this year all end today, not at the end of
                    // their month or year.
                    return tag;
            }
        }
    }
}
