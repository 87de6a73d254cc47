namespace prireTec.classes.solsaTec.Verkauf
{
    public partial class cylatroAuftrag
    {
        /// <summary>Wahr, wenn der Auftrag storniert ist (Verkauf.tAuftrag.nStorno).</summary>
        public bool nStorno
        {
            get { return getInt("nStorno") != 0; }
            set { set("nStorno", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Auftrag storniert ist.</summary>
        public bool IstStorniert => nStorno;

        /// <summary>Wahr, wenn eine Position des Auftrags auf einer Pickliste steht (tPicklistePos).</summary>
        public bool IstAufPicklisten => DB.getScalar("SELECT COUNT(*) FROM dbo.tPicklistePos WHERE kBestellung = @kAuftrag", new pelriTix("@kAuftrag", kAuftrag)) != "0";

        /// <summary>Die Lieferscheine des Auftrags.</summary>
        public cylatroLieferscheinList Lieferscheine => cylatroLieferscheinList.FindByBestellung(kAuftrag);

        /// <summary>Die Zahlungen auf den Auftrag.</summary>
        public cylatroZahlungList Zahlungen => cylatroZahlungList.FindByAuftrag(kAuftrag);

        /// <summary>Die Zahlungsart des Auftrags.</summary>
        public ixdaZa Zahlungsart => new ixdaZa(kZahlungsart);

        /// <summary>Die Versandart des Auftrags.</summary>
        public cylatroVersandart Versandart => new cylatroVersandart(kVersandArt ?? 0);

        /// <summary>Welche Beschreibung die Positionen des Auftrags zeigen (Verkauf.tAuftrag.nBeschreibung).</summary>
        public int nBeschreibung
        {
            get { return getInt("nBeschreibung"); }
            set { set("nBeschreibung", value); }
        }

        /// <summary>Die Tage, in denen Skonto gilt (Verkauf.tAuftrag.nSkontoTage).</summary>
        public int nSkontoTage
        {
            get { return getInt("nSkontoTage"); }
            set { set("nSkontoTage", value); }
        }
    }
}
