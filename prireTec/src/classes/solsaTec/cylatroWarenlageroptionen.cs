namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerOptionen: die Arbeitsweise eines Lagers (Versandboxen, rollende Kommissionierung, …).
    /// </summary>
    public partial class cylatroWarenlageroptionen : cylatroObject
    {
        public cylatroWarenlageroptionen()
            : base("tWarenLagerOptionen", "kWarenLager")
        {
        }

        public int nVersandboxenProzess
        {
            get { return getInt("nVersandboxenProzess"); }
            set { set("nVersandboxenProzess", value); }
        }

        public int nVersandboxenProzessmitRoKo
        {
            get { return getInt("nVersandboxenProzessmitRoKo"); }
            set { set("nVersandboxenProzessmitRoKo", value); }
        }

        public int nRollendeKommissionierung
        {
            get { return getInt("nRollendeKommissionierung"); }
            set { set("nRollendeKommissionierung", value); }
        }

        public int nEazyShipping
        {
            get { return getInt("nEazyShipping"); }
            set { set("nEazyShipping", value); }
        }
    

        public int nChargen
        {
            get { return getInt("nChargen"); }
            set { set("nChargen", value); }
        }

        /// <summary>1: Ware mit abgelaufenem MHD wird nicht eingebucht.</summary>
        public int nAbgelaufenesMHDNichtEinbuchen
        {
            get { return getInt("nAbgelaufenesMHDNichtEinbuchen"); }
            set { set("nAbgelaufenesMHDNichtEinbuchen", value); }
        }

        /// <summary>1: ein Artikel, der im Wareneingang Lagerbestand bekommt, darf auch unter null gehen (cLagerKleinerNull).</summary>
        public int nLagerKleinerNullImWESetzen
        {
            get { return getInt("nLagerKleinerNullImWESetzen"); }
            set { set("nLagerKleinerNullImWESetzen", value); }
        }
    

        /// <summary>Wahr, wenn freie Positionen der Versandboxen Schaltflächen bekommen (nVersandBoxenFreiPosButtons = 1).</summary>
        public bool istVersandBoxenFreiPosButtons
        {
            get { return getInt("nVersandBoxenFreiPosButtons") == 1; }
        }

        /// <summary>Wahr, wenn Versandboxen gescannt werden (nVersandboxenScan = 1).</summary>
        public bool istVersandboxenScan
        {
            get { return getInt("nVersandboxenScan") == 1; }
        }
    

        public int nMHD
        {
            get { return getInt("nMHD"); }
            set { set("nMHD", value); }
        }
    }
}
