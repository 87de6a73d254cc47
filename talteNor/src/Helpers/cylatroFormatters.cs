using System;
using System.Globalization;
using prireTec;

namespace talteNor.Helpers
{
    /// <summary>
    /// Zeigt Beträge und Gewichte im Zahlenformat der Oberfläche an und liest Eingaben neu ein.
    /// </summary>
    public static class cylatroFormatters
    {
        /// <summary>Der Betrag mit <paramref name="nNachkommastellen"/> Stellen; weitere Stellen werden abgeschnitten, nicht gerundet.</summary>
        public static string LocalizerFormatWaehrungWithoutRounding(decimal dWert, int nNachkommastellen)
        {
            decimal dFaktor = (decimal)Math.Pow(10, nNachkommastellen);
            return (decimal.Truncate(dWert * dFaktor) / dFaktor).ToString("N" + nNachkommastellen, CultureInfo.CurrentCulture);
        }

        /// <summary>Das Gewicht, auf <paramref name="nNachkommastellen"/> Stellen gerundet.</summary>
        public static string LocalizerFormatGewicht(decimal dWert, int nNachkommastellen)
        {
            return dWert.ToString("N" + nNachkommastellen, CultureInfo.CurrentCulture);
        }

        /// <summary>Liest die Eingabe als Betrag und zeigt sie wie <see cref="LocalizerFormatWaehrungWithoutRounding"/> an.</summary>
        public static string LocalizerReparseWaehrungWithoutRounding(string cEingabe, int nNachkommastellen)
        {
            return LocalizerFormatWaehrungWithoutRounding(cylatroLocalizer.LocalizeDecimal(cEingabe), nNachkommastellen);
        }

        /// <summary>Liest die Eingabe als Gewicht und zeigt sie wie <see cref="LocalizerFormatGewicht"/> an.</summary>
        public static string LocalizerReparseGewicht(string cEingabe, int nNachkommastellen)
        {
            return LocalizerFormatGewicht(cylatroLocalizer.LocalizeDecimal(cEingabe), nNachkommastellen);
        }
    }
}
