namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRechnung.
    /// </summary>
    public class cylatroRechnungList : cylatroObjectList<cylatroRechnung>
    {

        /// <summary>Die Zahl der Rechnungen des Auftrags.</summary>
        public static int countForBestellung(int kBestellung)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM tRechnung WHERE tBestellung_kBestellung = @kBestellung", new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Die Rechnungen des Auftrags.</summary>
        public static cylatroRechnungList FindByBestellung_kBestellung(int tBestellung_kBestellung)
        {
            var lListe = new cylatroRechnungList();
            lListe.fillListFromDB("SELECT * FROM tRechnung WHERE tBestellung_kBestellung = @tBestellung_kBestellung ORDER BY kRechnung", true, new pelriTix("@tBestellung_kBestellung", tBestellung_kBestellung));
            return lListe;
        }
    }
}
