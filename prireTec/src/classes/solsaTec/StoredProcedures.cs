namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Aufrufe der gespeicherten Prozeduren der Datenbank.
    /// </summary>
    public static class StoredProcedures
    {
        /// <summary>Sortiert die Positionen des Auftrags neu.</summary>
        public static void spRefreshOrderSorting(int kBestellung)
        {
            DB.executeCommandSQL("EXEC dbo.spRefreshOrderSorting @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Prüft die Versandboxen des Auftrags gegen die Warenlager.</summary>
        public static void spVersandBoxenWarenlagerPruefen(int kBestellung)
        {
            DB.executeCommandSQL("EXEC dbo.spVersandBoxenWarenlagerPruefen @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }
    }
}
