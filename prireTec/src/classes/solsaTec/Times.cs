/*
 * Turns a named period such as Heute or Letzte Woche into its first and last calendar day, both at
 * midnight, counted from the local date at the time of the call. Each public getter rebuilds the
 * pair from DateTime.Today and keeps one end, so two calls made just around midnight can see
 * different days.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grenzen der festen Zeiträume der Statistik (<see cref="cylatroStatistikauswertungstyp.StatistikControlItemTimes"/>):
    /// erster und letzter Tag; eine Woche beginnt am Montag.
    /// </summary>
    public static class Times
    {
        public static DateTime getFrom(string cZeitraum)
        {
            return Grenzen(cZeitraum).Item1;
        }

        public static DateTime getTill(string cZeitraum)
        {
            return Grenzen(cZeitraum).Item2;
        }

        private static Tuple<DateTime, DateTime> Grenzen(string cZeitraum)
        {
            DateTime dHeute = DateTime.Today;
            // Steps back to Monday, because DayOfWeek counts Sunday as 0: Sunday gives (0+6)%7 = 6
            // days back and Wednesday gives (3+6)%7 = 2.
            DateTime dWoche = dHeute.AddDays(-(((int)dHeute.DayOfWeek + 6) % 7));
            DateTime dMonat = new DateTime(dHeute.Year, dHeute.Month, 1);
            DateTime dJahr = new DateTime(dHeute.Year, 1, 1);
            switch (cZeitraum)
            {
                case "Heute":
                    return Tuple.Create(dHeute, dHeute);
                case "Gestern":
                    return Tuple.Create(dHeute.AddDays(-1), dHeute.AddDays(-1));
                case "Diese Woche":
                    return Tuple.Create(dWoche, dWoche.AddDays(6));
                case "Letzte Woche":
                    return Tuple.Create(dWoche.AddDays(-7), dWoche.AddDays(-1));
                case "Dieser Monat":
                    // The last day is the first of the next month minus one day, so February ends
                    // on the 28th or 29th.
                    return Tuple.Create(dMonat, dMonat.AddMonths(1).AddDays(-1));
                case "Letzter Monat":
                    return Tuple.Create(dMonat.AddMonths(-1), dMonat.AddDays(-1));
                case "Dieses Jahr":
                    return Tuple.Create(dJahr, dJahr.AddYears(1).AddDays(-1));
                case "Letztes Jahr":
                    return Tuple.Create(dJahr.AddYears(-1), dJahr.AddDays(-1));
                default:
                    // Names must match exactly, case included; any other text throws.
                    throw new ArgumentException("Unbekannter Zeitraum: " + cZeitraum, nameof(cZeitraum));
            }
        }
    }
}
