using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersand: ein Paket eines Lieferscheins.
    /// </summary>
    public partial class cylatroVersand : cylatroVersandBase
    {
        public cylatroVersand()
        {
        }

        /// <summary>Lädt das Paket mit dem Schlüssel.</summary>
        public cylatroVersand(int kVersand)
            : this()
        {
            fillFromDB(kVersand);
        }

        public int kVersand
        {
            get { return getInt("kVersand"); }
            set { set("kVersand", value); }
        }

        /// <summary>Der Schlüssel des Pakets, unter dem die Listen es führen.</summary>
        public int BrowsePK => kVersand;

        /// <summary>Die Sendungsnummer.</summary>
        public string cIdentCode
        {
            get { return get("cIdentCode", true); }
            set { set("cIdentCode", value); }
        }

        /// <summary>Wann das Paket versandt wurde.</summary>
        public DateTime dVersendet
        {
            get { return getDate("dVersendet"); }
            set { set("dVersendet", value); }
        }

        /// <summary>Das Paket ist versendet: es hat ein Versanddatum (die Lieferschein-Öffner der Fulfillment-Ansichten fragen es).</summary>
        public bool IstVersendet => dVersendet > DateTime.MinValue;

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public double fGewicht
        {
            get { return getDouble("fGewicht"); }
            set { set("fGewicht", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public int nVerpackZeitSek
        {
            get { return getInt("nVerpackZeitSek"); }
            set { set("nVerpackZeitSek", value); }
        }

        public CylatroShippingVersandStatus nStatus
        {
            get { return (CylatroShippingVersandStatus)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        /// <summary>Der Logistiker, der das Paket befördert.</summary>
        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }

        /// <summary>Der Logistiker des Pakets (aus kLogistik).</summary>
        public cylatroLogistik Logistiker
        {
            get
            {
                var oLogistik = new cylatroLogistik();
                oLogistik.fillFromDB(kLogistik);
                return oLogistik;
            }
        }

        /// <summary>Die Versandart des Pakets (aus kVersandArt).</summary>
        public cylatroVersandart Versandart
        {
            get
            {
                var oVersandart = new cylatroVersandart();
                oVersandart.fillFromDB(kVersandArt);
                return oVersandart;
            }
        }

        /// <summary>Die Lieferadresse des Auftrags, zu dessen Lieferschein das Paket gehört; leer, wenn es keine gibt.</summary>
        public cylatroLieferadresse Lieferadresse
        {
            get
            {
                var oAdresse = new cylatroLieferadresse();
                oAdresse.fillFromDB("SELECT tlieferadresse.* FROM tLieferschein JOIN tBestellung ON tBestellung.kBestellung = tLieferschein.kBestellung " +
                    "JOIN tlieferadresse ON tlieferadresse.kLieferAdresse = tBestellung.kLieferAdresse WHERE tLieferschein.kLieferschein = @kLieferschein",
                    new pelriTix("@kLieferschein", kLieferschein));
                return oAdresse;
            }
        }
    }
}
