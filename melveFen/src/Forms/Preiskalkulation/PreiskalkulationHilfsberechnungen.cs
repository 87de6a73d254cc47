using System;
using System.Globalization;
using prireTec;
using prireTec.classes;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// Die Umrechnung zwischen Netto- und Bruttopreisen der Preiskalkulation.
    /// </summary>
    public static class PreiskalkulationHilfsberechnungen
    {
        /// <summary>Der Bruttopreis zum Nettopreis beim Steuersatz in Prozent; ohne Steuersatz der der Standardsteuerklasse.</summary>
        public static double NettoZuBrutto(double fNetto, double? fSteuersatz)
        {
            return fNetto * (1 + (fSteuersatz ?? StandardSteuersatz()) / 100);
        }

        /// <summary>Der Nettopreis zum Bruttopreis beim Steuersatz in Prozent; ohne Steuersatz der der Standardsteuerklasse.</summary>
        public static double BruttoZuNetto(double fBrutto, double? fSteuersatz)
        {
            return fBrutto / (1 + (fSteuersatz ?? StandardSteuersatz()) / 100);
        }

        /// <summary>Der Steuersatz der Standardsteuerklasse (tSteuerklasse.nStandard), 0, wenn es keine gibt.</summary>
        private static double StandardSteuersatz()
        {
            string cSteuerklasse = DB.getScalar("SELECT TOP 1 kSteuerklasse FROM tSteuerklasse WHERE nStandard = 1");
            return string.IsNullOrEmpty(cSteuerklasse)
                ? 0
                : (double)new Steuer().gibSteuersatz(Convert.ToInt32(cSteuerklasse, CultureInfo.InvariantCulture));
        }
    }
}
