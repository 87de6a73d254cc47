using System;
using System.Globalization;

namespace prireTec
{
    /// <summary>
    /// Liest Zahlen, die mit Komma oder Punkt als Dezimaltrennzeichen eingegeben wurden.
    /// </summary>
    public static class cylatroLocalizer
    {
        /// <summary>
        /// Schreibt eine Zahl mit dem Dezimaltrennzeichen der Oberfläche: das letzte Komma oder der letzte
        /// Punkt trennt die Nachkommastellen, alle übrigen fallen weg ("1.234,5" und "1,234.5" werden 1234,5).
        /// </summary>
        public static string LocalizeString(string cWert)
        {
            if (string.IsNullOrEmpty(cWert))
                return cWert;
            string c = cWert.Trim();
            int nTrenner = Math.Max(c.LastIndexOf('.'), c.LastIndexOf(','));
            if (nTrenner < 0)
                return c;
            string cGanz = c.Substring(0, nTrenner).Replace(".", "").Replace(",", "");
            return cGanz + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + c.Substring(nTrenner + 1);
        }

        /// <summary>Die Zahl so, wie SQL Server sie in einem Befehlstext liest (Punkt als Dezimaltrennzeichen).</summary>
        public static string LocalizeToSQLServerKompatibleDecimalString(decimal nWert)
        {
            return nWert.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Die Zahl so, wie SQL Server sie in einem Befehlstext liest (Punkt als Dezimaltrennzeichen).</summary>
        public static string LocalizeToSQLServerKompatibleFloatString(double dWert)
        {
            return dWert.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>Das Dezimaltrennzeichen der Oberfläche, mit dem <see cref="LocalizeString"/> schreibt.</summary>
        public static string GetNachKommaZeichen()
        {
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>Die Zahl der Eingabe; <paramref name="bOk"/> sagt, ob sie lesbar war (sonst 0).</summary>
        public static double LocalizeDouble(string cWert, out bool bOk)
        {
            double dWert;
            bOk = double.TryParse(LocalizeString(cWert), NumberStyles.Any, CultureInfo.CurrentCulture, out dWert);
            return bOk ? dWert : 0;
        }

        /// <summary>Wahr, wenn die Eingabe eine Zahl ist; <paramref name="dWert"/> ist sie (sonst 0).</summary>
        public static bool TryParseDouble(string cWert, out double dWert)
        {
            bool bOk;
            dWert = LocalizeDouble(cWert, out bOk);
            return bOk;
        }

        /// <summary>Wahr, wenn die Eingabe eine Zahl ist; <paramref name="fWert"/> ist sie (sonst 0).</summary>
        public static bool TryParseDecimal(string cWert, out decimal fWert)
        {
            return decimal.TryParse(cWert?.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out fWert);
        }

        /// <summary>Wahr, wenn die Eingabe eine ganze Zahl ist; <paramref name="nWert"/> ist sie (sonst 0).</summary>
        public static bool TryParseInt32(string cWert, out int nWert)
        {
            return int.TryParse(cWert?.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out nWert);
        }

        public static double LocalizeDouble(object oWert)
        {
            bool bOk;
            return LocalizeDouble(Convert.ToString(oWert, CultureInfo.CurrentCulture), out bOk);
        }

        /// <summary>Die Zahl der Eingabe als decimal, 0 wenn sie nicht lesbar ist.</summary>
        public static decimal LocalizeDecimal(string cWert)
        {
            decimal dWert;
            return decimal.TryParse(LocalizeString(cWert), NumberStyles.Any, CultureInfo.CurrentCulture, out dWert) ? dWert : 0;
        }
    }
}
