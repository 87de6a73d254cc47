namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMailvorlage (the table and columns that the first commit's shipping closing reads: kMailVorlage,
    /// kMailTyp, kSprache, nAKTIV): Betreff und Text (als Text und HTML) einer Mailvorlage eines Mailtyps in einer Sprache;
    /// nAKTIV hält die Plattform, für die sie gilt (1: alle).
    /// </summary>
    public class cylatroMailvorlage : cylatroObject
    {
        /// <summary>Die Mailtypen (kMailTyp); 2, die Versandmail, wie der Versandabschluss ihn liest.</summary>
        public enum Types
        {
            Versenden = 2
        }

        public cylatroMailvorlage()
            : base("tMailvorlage", "kMailVorlage")
        {
        }

        /// <summary>
        /// Lädt die Vorlage <paramref name="kMailVorlage"/>; mit 0 die neueste des Typs in der Sprache für die Plattform, sonst
        /// die neueste aktive des Typs.
        /// </summary>
        public bool init(int kMailVorlage, int kSprache, Types eTyp, int nPlattform)
        {
            if (kMailVorlage > 0)
                return fillFromDB(kMailVorlage);
            return fillFromDB("SELECT TOP 1 * FROM tMailvorlage WHERE kMailTyp = @kMailTyp AND kSprache = @kSprache AND nAKTIV = @nAKTIV ORDER BY kMailVorlage DESC",
                       new pelriTix("@kMailTyp", (int)eTyp), new pelriTix("@kSprache", kSprache), new pelriTix("@nAKTIV", nPlattform))
                   || fillByType((int)eTyp);
        }

        /// <summary>Lädt die neueste aktive Vorlage des Mailtyps.</summary>
        public bool fillByType(int kMailTyp)
        {
            return fillFromDB("SELECT TOP 1 * FROM tMailvorlage WHERE kMailTyp = @kMailTyp AND nAKTIV = 1 ORDER BY kMailVorlage DESC",
                new pelriTix("@kMailTyp", kMailTyp));
        }

        public int kMailVorlage
        {
            get { return getInt("kMailVorlage"); }
            set { set("kMailVorlage", value); }
        }

        public string cSubject
        {
            get { return get("cSubject", true); }
            set { set("cSubject", value); }
        }

        public string cText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }

        public string cHTML
        {
            get { return get("cHTML", true); }
            set { set("cHTML", value); }
        }
    }
}
