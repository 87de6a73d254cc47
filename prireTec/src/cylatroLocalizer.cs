using System;
using System.Globalization;

namespace prireTec
{
    /// <summary>
    /// Liest Zahlen, die mit Komma oder Punkt eingegeben wurden.
    /// </summary>
    public static class cylatroLocalizer
    {
        /// <summary>Macht aus einer Eingabe mit Komma als Dezimaltrennzeichen eine mit Punkt (Tausenderpunkte fallen weg).</summary>
        public static string LocalizeString(string cWert)
        {
            if (string.IsNullOrEmpty(cWert))
                return cWert;
            string c = cWert.Trim();
            if (c.Contains(","))
                c = c.Replace(".", "").Replace(",", ".");
            return c;
        }

        /// <summary>Die Zahl der Eingabe; <paramref name="bOk"/> sagt, ob sie lesbar war (sonst 0).</summary>
        public static double LocalizeDouble(string cWert, out bool bOk)
        {
            double dWert;
            bOk = double.TryParse(LocalizeString(cWert), NumberStyles.Any, CultureInfo.InvariantCulture, out dWert);
            return bOk ? dWert : 0;
        }

        public static double LocalizeDouble(object oWert)
        {
            bool bOk;
            return LocalizeDouble(Convert.ToString(oWert, CultureInfo.InvariantCulture), out bOk);
        }
    }
}
