using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Die Einstellungen der Preiskalkulation, wie sie die Oberfläche (<see cref="PreiskalkulationGUI"/>) setzt, und die
    /// Rechnung, die aus einem Preis den neuen macht: Preismodifikatoren, dann Preisglättung.
    /// </summary>
    public static class PreiskalkSettings
    {
        /// <summary>Was berechnet wird: Artikelpreise oder Amazon-Angebote.</summary>
        public static PreiskalkulationModus PreiskalkMode;

        /// <summary>Die Schlüssel (kArtikel) der zu berechnenden Artikel, durch Komma oder Semikolon getrennt.</summary>
        public static string cArtikel;

        /// <summary>Die Preisgrundlage (Value der Combobox, z. B. "Wawi_0" oder "EK_Lief_1").</summary>
        public static string cPreisAlt;
        public static string cPreisAltShop;
        public static string cPreisAltKundengruppe;
        public static string cPreisAltAmazonAccount;
        public static string cPreisAltAmazonMarktplatz;

        /// <summary>Der zu berechnende Preis (Value der Combobox, z. B. "Wawi_1" oder "kShop_3_0").</summary>
        public static string cPreisNeu;
        public static string cPreisNeuShop;
        public static string cPreisNeuKundengruppe;
        public static string cPreisNeuAmazonAccount;
        public static string cPreisNeuAmazonMarktplatz;
        public static bool WebShopStaffelPreise;

        /// <summary>Die Preisglättung (0 bis 7, wie die Einträge der Glättungs-Comboboxen) der Preise unter 10, 100, 1000 und darüber.</summary>
        public static int PreisBis10;
        public static int PreisBis100;
        public static int PreisBis1000;
        public static int PreisBis10000;

        public static bool bSonderpreis;
        public static DateTime SonderpreisAb;
        public static bool bSonderpreisBis;
        public static DateTime SonderpreisBis;
        public static bool bSonderpreisLager;
        public static int nLageranzahlSonderpreis;
        public static bool bSonderpreisDeaktivieren;

        /// <summary>Der Shop des Sonderpreises: "-1" alle Shops, "0" die Wawi, sonst kShop.</summary>
        public static string kPlattformSonderpreis;
        public static string kKundengruppeSonderpreis;

        /// <summary>Wahr, wenn Vaterartikel den kleinsten Preis ihrer Kinder bekommen.</summary>
        public static bool VarKombiVaterKalk;

        /// <summary>Die Preisspalte von tArtikel, die der Vaterartikel bekommt (fVKNetto, fUVP, ...).</summary>
        public static string VarKombiVaterPreis;

        private static List<Preismodifikator> _lModifikatoren = new List<Preismodifikator>();

        /// <summary>
        /// Beginnt eine Preiskalkulation der Artikel im Modus: alle Einstellungen stehen auf ihrem Anfang, bis die
        /// Oberfläche sie setzt (eine frühere Kalkulation im selben Prozess wirkt nicht nach).
        /// </summary>
        public static void Init(PreiskalkulationModus modus, string cArtikelListe)
        {
            PreiskalkMode = modus;
            cArtikel = cArtikelListe;
            cPreisAlt = cPreisAltShop = cPreisAltKundengruppe = cPreisAltAmazonAccount = cPreisAltAmazonMarktplatz = null;
            cPreisNeu = cPreisNeuShop = cPreisNeuKundengruppe = cPreisNeuAmazonAccount = cPreisNeuAmazonMarktplatz = null;
            WebShopStaffelPreise = bSonderpreis = bSonderpreisBis = bSonderpreisLager = bSonderpreisDeaktivieren = VarKombiVaterKalk = false;
            PreisBis10 = PreisBis100 = PreisBis1000 = PreisBis10000 = nLageranzahlSonderpreis = 0;
            SonderpreisAb = SonderpreisBis = default(DateTime);
            kPlattformSonderpreis = kKundengruppeSonderpreis = VarKombiVaterPreis = null;
            _lModifikatoren = new List<Preismodifikator>();
        }

        /// <summary>
        /// Übernimmt die Preismodifikatoren aus der Liste: je Zeile "ab" (Text), Operator (+, -, X, /, +%, -%, =) und Wert.
        /// Zeilen, deren Zahlen nicht lesbar sind, gelten nicht.
        /// </summary>
        public static void InitModifikatoren(ListView lvModifikatoren)
        {
            var lModifikatoren = new List<Preismodifikator>();
            foreach (ListViewItem lvi in lvModifikatoren.Items)
            {
                if (lvi.SubItems.Count < 3
                    || !double.TryParse(lvi.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out double fAb)
                    || !prireTec.cylatroLocalizer.TryParseDouble(lvi.SubItems[2].Text, out double fWert))
                {
                    continue;
                }

                lModifikatoren.Add(new Preismodifikator(fAb, lvi.SubItems[1].Text, fWert));
            }

            _lModifikatoren = lModifikatoren.OrderBy(m => m.fAb).ToList();
        }

        /// <summary>
        /// Der neue Preis: der Modifikator mit dem größten "ab", das der Preis erreicht, verändert ihn, dann wird er
        /// nach seinem Betrag geglättet (ohne <paramref name="bGlaetten"/> nicht). Ohne passenden Modifikator bleibt der
        /// Preis, wie er ist.
        /// </summary>
        public static double KalkulierePreis(double fPreis, bool bGlaetten = true)
        {
            Preismodifikator oModifikator = _lModifikatoren.LastOrDefault(m => m.fAb <= fPreis);
            if (oModifikator != null)
            {
                fPreis = oModifikator.Anwenden(fPreis);
            }

            if (!bGlaetten)
            {
                return fPreis;
            }

            return Glaette(fPreis, fPreis < 10 ? PreisBis10 : fPreis < 100 ? PreisBis100 : fPreis < 1000 ? PreisBis1000 : PreisBis10000);
        }

        /// <summary>
        /// Glättet den Preis: 1 auf ,49 oder ,99; 2 auf ,50 oder ,00; 3 auf volle Euro; 4 auf 10 Cent; 5 auf 5 Cent;
        /// 6 auf ,95; 7 auf ,99 (jeweils die nächste Endung ab dem Preis); 0 und andere lassen ihn.
        /// </summary>
        private static double Glaette(double fPreis, int nGlaettung)
        {
            double fEuro = Math.Floor(fPreis);
            double fCent = Math.Round(fPreis - fEuro, 4);
            switch (nGlaettung)
            {
                case 1:
                    return fEuro + (fCent <= 0.49 ? 0.49 : 0.99);
                case 2:
                    return fCent == 0 ? fEuro : fCent <= 0.5 ? fEuro + 0.5 : fEuro + 1;
                case 3:
                    return Math.Round(fPreis, 0, MidpointRounding.AwayFromZero);
                case 4:
                    return Math.Round(fPreis * 10, MidpointRounding.AwayFromZero) / 10;
                case 5:
                    return Math.Round(fPreis * 20, MidpointRounding.AwayFromZero) / 20;
                case 6:
                    return fEuro + (fCent <= 0.95 ? 0.95 : 1.95);
                case 7:
                    return fEuro + 0.99;
                default:
                    return fPreis;
            }
        }

        /// <summary>Eine Zeile der Preismodifikatoren: ab welchem Preis welcher Operator mit welchem Wert gilt.</summary>
        private class Preismodifikator
        {
            public Preismodifikator(double fAb, string cOperator, double fWert)
            {
                this.fAb = fAb;
                this.cOperator = cOperator;
                this.fWert = fWert;
            }

            public double fAb { get; }

            private string cOperator { get; }

            private double fWert { get; }

            public double Anwenden(double fPreis)
            {
                switch (cOperator)
                {
                    case "+":
                        return fPreis + fWert;
                    case "-":
                        return fPreis - fWert;
                    case "X":
                        return fPreis * fWert;
                    case "/":
                        return fWert == 0 ? fPreis : fPreis / fWert;
                    case "+%":
                        return fPreis + fPreis / 100 * fWert;
                    case "-%":
                        return fPreis - fPreis / 100 * fWert;
                    case "=":
                        return fWert;
                    default:
                        return fPreis;
                }
            }
        }
    }
}
