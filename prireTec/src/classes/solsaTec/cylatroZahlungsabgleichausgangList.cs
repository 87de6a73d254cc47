namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsabgleichAusgang.
    /// </summary>
    public class cylatroZahlungsabgleichausgangList : cylatroObjectList<cylatroZahlungsabgleichausgang>
    {
        /// <summary>Die Auszahlungen der Zahlung <paramref name="kZahlungAusgang"/>.</summary>
        public static cylatroZahlungsabgleichausgangList FindByZahlungAusgang(int kZahlungAusgang)
        {
            var lAusgaenge = new cylatroZahlungsabgleichausgangList();
            lAusgaenge.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichAusgang WHERE kZahlungAusgang = @kZahlungAusgang", true,
                new pelriTix("@kZahlungAusgang", kZahlungAusgang));
            return lAusgaenge;
        }
    }
}
