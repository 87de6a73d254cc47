namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklisteVorlage.
    /// </summary>
    public partial class cylatroPicklistevorlage : cylatroObject
    {
        public cylatroPicklistevorlage()
            : base("tPicklisteVorlage", "kPicklisteVorlage")
        {
        }

        public int kPicklisteVorlage
        {
            get { return getInt("kPicklisteVorlage"); }
            set { set("kPicklisteVorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Das Lager der Vorlage.</summary>
        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>1: eine gespeicherte Vorlage, 0: die Vorlage einer einzelnen Pickliste.</summary>
        public int nIstVorlage
        {
            get { return getInt("nIstVorlage"); }
            set { set("nIstVorlage", value); }
        }

        /// <summary>Die Schnellwahltaste der Vorlage (0: keine).</summary>
        public int nQuickSlot
        {
            get { return getInt("nQuickSlot"); }
            set { set("nQuickSlot", value); }
        }

        /// <summary>1: nur Aufträge mit einem Artikel.</summary>
        public int nEinArtikelPickliste
        {
            get { return getInt("nEinArtikelPickliste"); }
            set { set("nEinArtikelPickliste", value); }
        }

        /// <summary>1: die Pickliste wird am mobilen Packtisch verpackt.</summary>
        public int nMobilerPacktisch
        {
            get { return getInt("nMobilerPacktisch"); }
            set { set("nMobilerPacktisch", value); }
        }

        /// <summary>Der Pickwagen der rollenden Kommissionierung (0: keiner).</summary>
        public int kRollendeKommissionierungPickwagen
        {
            get { return getInt("kRollendeKommissionierungPickwagen"); }
            set { set("kRollendeKommissionierungPickwagen", value); }
        }

        /// <summary>Der erste Lagerplatz (nach Namen), aus dem gepickt wird; null: ohne Grenze.</summary>
        public string cWarenLagerPlatzVon
        {
            get { return get("cWarenLagerPlatzVon", true); }
            set { set("cWarenLagerPlatzVon", value); }
        }

        /// <summary>Der letzte Lagerplatz (nach Namen), aus dem gepickt wird; null: ohne Grenze.</summary>
        public string cWarenLagerPlatzBis
        {
            get { return get("cWarenLagerPlatzBis", true); }
            set { set("cWarenLagerPlatzBis", value); }
        }

        public System.DateTime dAngelegt
        {
            get { return getDate("dAngelegt"); }
            set { set("dAngelegt", value); }
        }
    }
}
