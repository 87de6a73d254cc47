namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Das eBay-Logbuch (ebay_logbuch): was der eBay-Abgleich je Konto getan hat, mit Bereich, Stufe, Titel und Text.
    /// Die Spalten sind gewählt (keine Datei nennt sie): kEbayUser, nBereich (0 allgemein, 2 Angebote beendet, 3 Angebote
    /// erzeugt, 4 Bestellungen), nStufe (LogLevel: 1 Info, 2 Warnung, 5 Fehler), cTitel, cText, dDatum.
    /// </summary>
    public static class cylatroEbay_logbuch
    {
        /// <summary>Schreibt einen Eintrag und gibt seinen Schlüssel zurück.</summary>
        public static int doLog(int kEbayUser, int nBereich, int nStufe, string cTitel, string cText)
        {
            string key = DB.getScalar(
                "INSERT INTO dbo.ebay_logbuch (kEbayUser, nBereich, nStufe, cTitel, cText, dDatum) VALUES (@kEbayUser, @nBereich, @nStufe, @cTitel, @cText, GETDATE()); SELECT SCOPE_IDENTITY()",
                new pelriTix("kEbayUser", kEbayUser), new pelriTix("nBereich", nBereich), new pelriTix("nStufe", nStufe),
                new pelriTix("cTitel", cTitel ?? string.Empty), new pelriTix("cText", cText ?? string.Empty));
            int.TryParse(key, out int kLogbuch);
            return kLogbuch;
        }
    }
}
