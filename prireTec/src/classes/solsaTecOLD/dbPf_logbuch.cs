namespace prireTec.classes.solsaTecOLD
{
    /// <summary>
    /// Das Logbuch des Amazon-Abgleichs (pf_logbuch): je Amazon-Konto, Bereich, Kurztext und Einzelheiten.
    /// </summary>
    public static class dbPf_logbuch
    {
        /// <summary>
        /// Schreibt einen Eintrag für das Amazon-Konto <paramref name="kUser"/> ins Logbuch.
        /// </summary>
        public static void doLog(int kUser, string cBereich, string cText, string cDetails)
        {
            DB.executeCommandSQL(
                "INSERT INTO pf_logbuch (kUser, cBereich, cText, cDetails, dErstellt) VALUES (@kUser, @cBereich, @cText, @cDetails, GETDATE())",
                new pelriTix("@kUser", kUser), new pelriTix("@cBereich", cBereich ?? string.Empty),
                new pelriTix("@cText", cText ?? string.Empty), new pelriTix("@cDetails", cDetails ?? string.Empty));
        }

        /// <summary>
        /// Schreibt einen Eintrag der Art <paramref name="eTyp"/> für das Amazon-Konto <paramref name="kUser"/> ins Logbuch; die
        /// Einzelheiten nennen die Art.
        /// </summary>
        public static void doLog(int kUser, string cBereich, string cText, CYLATRO.Shared.DataContract.Common.eLogbuchEintragTyp eTyp)
        {
            doLog(kUser, cBereich, cText, eTyp.ToString());
        }
    }
}
