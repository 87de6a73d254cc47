namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMailTexte: Betreff und Text (als Text und HTML) der Mail zu einer Belegart in einer Sprache.
    /// </summary>
    public class cylatroMailtexte : cylatroObject
    {
        /// <summary>
        /// Die Belegarten der Mailtexte; 1 bis 10 in der Reihenfolge, in der die Platzhalterlisten sie zählen.
        /// </summary>
        public enum cylatroMailtexteTypes
        {
            Auftrag = 1,
            Lieferschein = 2,
            Rechnung = 3,
            BestellungAnLieferanten = 4,
            Retoure = 5,
            Gutschrift = 6,
            Dunning = 7,
            Angebot = 8,
            Mahnung = 9,
            Proposal = 10,
            Bestellung = 11,
            BestellungErinnerung = 12,
            Preisanfrage = 13,
            Fulfillmentauftrag = 14
        }

        public cylatroMailtexte()
            : base("tMailTexte", "kMailTexte")
        {
        }

        /// <summary>
        /// Lädt den Text der Belegart in der Sprache; mit <paramref name="bStandardWennFehlt"/> den der Belegart in einer
        /// anderen Sprache, wenn es in dieser keinen gibt.
        /// </summary>
        public bool fillByTypeAndLanguage(int kType, int kSprache, bool bStandardWennFehlt)
        {
            if (fillFromDB("SELECT TOP 1 * FROM tMailTexte WHERE kType = @kType AND kSprache = @kSprache ORDER BY kMailTexte",
                    new pelriTix("@kType", kType), new pelriTix("@kSprache", kSprache)))
                return true;
            return bStandardWennFehlt
                && fillFromDB("SELECT TOP 1 * FROM tMailTexte WHERE kType = @kType ORDER BY kSprache, kMailTexte", new pelriTix("@kType", kType));
        }

        public int kMailTexte
        {
            get { return getInt("kMailTexte"); }
            set { set("kMailTexte", value); }
        }

        public int kType
        {
            get { return getInt("kType"); }
            set { set("kType", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string sSubject
        {
            get { return get("cSubject", true); }
            set { set("cSubject", value); }
        }

        public string sText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }

        public string sTextHTML
        {
            get { return get("cTextHTML", true); }
            set { set("cTextHTML", value); }
        }
    }
}
