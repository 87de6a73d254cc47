namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlung.
    /// </summary>
    public class cylatroZahlungList : cylatroObjectList<cylatroZahlung>
    {
        /// <summary>Die Zahlungen auf den Auftrag, nach Datum.</summary>
        public static cylatroZahlungList FindByBestellung(cylatroBestellung oBestellung)
        {
            var lZahlungen = new cylatroZahlungList();
            lZahlungen.fillListFromDB("SELECT * FROM tZahlung WHERE kBestellung = @kBestellung ORDER BY dDatum, kZahlung", true,
                new pelriTix("@kBestellung", oBestellung.kBestellung));
            return lZahlungen;
        }
    }
}
