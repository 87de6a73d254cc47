namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Eintrag des Protokolls (tLog).
    /// </summary>
    public partial class zenreNo : zenreNoBase
    {
        public zenreNo()
            : base("tLog", "kLog")
        {
        }

        /// <summary>Schreibt einen Eintrag mit dem Text, seiner Art, dem Vorgang und dem Benutzer ins Protokoll.</summary>
        public static void Log(string cLog, Typ eTyp, Vorgang eVorgang, int kBenutzer)
        {
            DB.executeCommandSQL("INSERT INTO tLog (dDatum, cLog, nTyp, nVorgang, kBenutzer) VALUES (GETDATE(), @cLog, @nTyp, @nVorgang, @kBenutzer)",
                new pelriTix("@cLog", cLog), new pelriTix("@nTyp", (int)eTyp), new pelriTix("@nVorgang", (int)eVorgang), new pelriTix("@kBenutzer", kBenutzer));
        }

        /// <summary>Schreibt einen Eintrag mit dem Text, seiner Art und dem Vorgang für den angemeldeten Benutzer.</summary>
        public static void Log(string cLog, Typ eTyp, Vorgang eVorgang)
        {
            Log(cLog, eTyp, eVorgang, DB.kAngemeldeterBenutzer);
        }

        /// <summary>Schreibt einen Eintrag mit dem Text und seiner Art für den angemeldeten Benutzer, ohne Vorgang.</summary>
        public static void Log(string cLog, Typ eTyp)
        {
            Log(cLog, eTyp, default(Vorgang), DB.kAngemeldeterBenutzer);
        }

        /// <summary>Schreibt den Text als eBay-Eintrag des angemeldeten Benutzers ins Protokoll (wie die übrigen Einträge des eBay-Angebotsimports).</summary>
        public static void Log(string cLog)
        {
            Log(cLog, Typ.ebayRefresh);
        }
    }
}
