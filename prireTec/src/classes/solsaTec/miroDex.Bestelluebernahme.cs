namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Einstellungen eines Amazon-Kontos (pf_user), die die Übernahme seiner Bestellungen als Aufträge
    /// (AmazonBusinessService) liest: die Spaltennamen, die sie nennt.
    /// </summary>
    public partial class miroDex
    {
        /// <summary>
        /// Wie das Konto an Amazons VCS teilnimmt (pf_user.nVcsModus; keine Datei nennt die Spalte: gewählt,
        /// prireTec/sql/Marktplatzverwaltung.Amazon.sql).
        /// </summary>
        public CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele.VcsModus VcsModus
        {
            get { return (CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele.VcsModus)getInt("nVcsModus"); }
            set { set("nVcsModus", (int)value); }
        }

        /// <summary>
        /// Die Länder (ISO-Codes), in die versandte Bestellungen im Modus Auto Amazons Rechnung bekommen (pf_user.cVcsLaender, durch
        /// Komma, Semikolon oder Leerzeichen getrennt; gewählt wie nVcsModus).
        /// </summary>
        public System.Collections.Generic.IList<string> VcsLänder
        {
            get { return (get("cVcsLaender", true) ?? string.Empty).Split(new[] { ',', ';', ' ' }, System.StringSplitOptions.RemoveEmptyEntries); }
        }

        /// <summary>Die Firma, für die die Aufträge des Kontos angelegt werden.</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Der Benutzer der übernommenen Aufträge (0: keiner).</summary>
        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        /// <summary>Größer 0: zur übernommenen Bestellung wird eine Zahlung angelegt.</summary>
        public int nZahlung
        {
            get { return getInt("nZahlung"); }
            set { set("nZahlung", value); }
        }

        public int nAnmerkung
        {
            get { return getInt("nAnmerkung"); }
            set { set("nAnmerkung", value); }
        }

        public string cAnmerkung
        {
            get { return get("cAnmerkung", true); }
            set { set("cAnmerkung", value); }
        }

        /// <summary>Die Bezeichnung der Versandposition.</summary>
        public string cVersandName
        {
            get { return get("cVersandName", true); }
            set { set("cVersandName", value); }
        }

        /// <summary>1: auch eine Versandposition ohne Kosten anlegen.</summary>
        public int nVersandpos0
        {
            get { return getInt("nVersandpos0"); }
            set { set("nVersandpos0", value); }
        }

        /// <summary>Die Absenderadresse mit der Versandbestätigung senden.</summary>
        public bool nSendeVersandadresse
        {
            get { return getInt("nSendeVersandadresse") == 1; }
            set { set("nSendeVersandadresse", value ? 1 : 0); }
        }

        /// <summary>Größer 0: die Position heißt wie der Artikel.</summary>
        public int nBenutzePosName
        {
            get { return getInt("nBenutzePosName"); }
            set { set("nBenutzePosName", value); }
        }

        public int kVersandartStandard
        {
            get { return getInt("kVersandartStandard"); }
            set { set("kVersandartStandard", value); }
        }

        public int kVersandartExpedited
        {
            get { return getInt("kVersandartExpedited"); }
            set { set("kVersandartExpedited", value); }
        }

        public int kVersandartPriority
        {
            get { return getInt("kVersandartPriority"); }
            set { set("kVersandartPriority", value); }
        }

        public int kVersandartPrimeStandard
        {
            get { return getInt("kVersandartPrimeStandard"); }
            set { set("kVersandartPrimeStandard", value); }
        }

        public int kVersandartNextDayNonPrime
        {
            get { return getInt("kVersandartNextDayNonPrime"); }
            set { set("kVersandartNextDayNonPrime", value); }
        }

        public int kVersandartSecondDayNonPrime
        {
            get { return getInt("kVersandartSecondDayNonPrime"); }
            set { set("kVersandartSecondDayNonPrime", value); }
        }
    }
}
