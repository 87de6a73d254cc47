namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRMRetoure: eine Retoure mit ihrem Kunden, ihrer Firma, ihrem Warenlager und ihrer Abholadresse.
    /// </summary>
    public partial class cylatroRmretoure : cylatroObject
    {
        /// <summary>Die Ereignisse einer Retoure, die der Dispatcher-Bus meldet.</summary>
        public enum RetoureEvents
        {
            Save = 1,
            Delete = 2,
            Update = 3
        }

        public cylatroRmretoure()
            : base("tRMRetoure", "kRMRetoure")
        {
        }

        /// <summary>Lädt die Retoure mit dem Schlüssel.</summary>
        public cylatroRmretoure(int kRMRetoure)
            : this()
        {
            fillFromDB(kRMRetoure);
        }

        /// <summary>Der Schlüssel, unter dem die Retoure in Listen geführt wird.</summary>
        public int BrowsePK => kRMRetoure;

        public int kRMRetoure
        {
            get { return getInt("kRMRetoure"); }
            set { set("kRMRetoure", value); }
        }

        public string cRetoureNr
        {
            get { return get("cRetoureNr", true); }
            set { set("cRetoureNr", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public int kGutschrift
        {
            get { return getInt("kGutschrift"); }
            set { set("kGutschrift", value); }
        }

        /// <summary>Der Auftrag, der als Umtausch für die Retoure angelegt wurde.</summary>
        public int kBestellungUmtausch
        {
            get { return getInt("kBestellungUmtausch"); }
            set { set("kBestellungUmtausch", value); }
        }

        public int kRMRetoureAbholAdresse
        {
            get { return getInt("kRMRetoureAbholAdresse"); }
            set { set("kRMRetoureAbholAdresse", value); }
        }

        public string cKommentarIntern
        {
            get { return get("cKommentarIntern", true); }
            set { set("cKommentarIntern", value); }
        }

        public string cKommentarExtern
        {
            get { return get("cKommentarExtern", true); }
            set { set("cKommentarExtern", value); }
        }

        public string cAnsprechpartner
        {
            get { return get("cAnsprechpartner", true); }
            set { set("cAnsprechpartner", value); }
        }

        /// <summary>Woher die Retoure kommt (von Hand, ein Verkaufskanal).</summary>
        public int nHerkunft
        {
            get { return getInt("nHerkunft"); }
            set { set("nHerkunft", value); }
        }

        /// <summary>Der Betrag, um den die Gutschrift der Retoure korrigiert wird.</summary>
        public decimal fKorrekturBetrag
        {
            get { return GetDecimalOrDefault("fKorrekturBetrag"); }
            set { set("fKorrekturBetrag", value); }
        }

        public string cKorrekturBetragKommentar
        {
            get { return get("cKorrekturBetragKommentar", true); }
            set { set("cKorrekturBetragKommentar", value); }
        }

        /// <summary>1, wenn die Gutschrift die Versandkosten erstattet.</summary>
        public int nVersandkostenerstatten
        {
            get { return getInt("nVersandkostenerstatten"); }
            set { set("nVersandkostenerstatten", value); }
        }

        /// <summary>1, wenn die Gutschrift eine Stückliste ganz gutschreibt.</summary>
        public int nStuecklisteKomplettGutschreiben
        {
            get { return getInt("nStuecklisteKomplettGutschreiben"); }
            set { set("nStuecklisteKomplettGutschreiben", value); }
        }

        public System.DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Die Positionen der Retoure (tRMRetourePos), frisch geladen.</summary>
        public cylatroRmretoureposList Positionen => cylatroRmretoureposList.FindByRMRetoure(kRMRetoure);

        /// <summary>Die Adresse, an der die Ware abgeholt wird.</summary>
        public cylatroRmretoureabholadresse Abholadresse => new cylatroRmretoureabholadresse(kRMRetoureAbholAdresse);

        /// <summary>Das Warenlager, in das die Ware zurückgeht.</summary>
        public cylatroWarenlager Warenlager => new cylatroWarenlager(kWarenlager);

        public cylatroFirma Firma => new cylatroFirma(kFirma);
    }
}
