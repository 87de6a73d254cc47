namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRechnung.
    /// </summary>
    public class cylatroRechnungList : cylatroObjectList<cylatroRechnung>
    {

        /// <summary>Die Rechnungen des Auftrags.</summary>
        public static cylatroRechnungList FindByBestellung_kBestellung(int tBestellung_kBestellung)
        {
            var lListe = new cylatroRechnungList();
            lListe.fillListFromDB("SELECT * FROM tRechnung WHERE tBestellung_kBestellung = @tBestellung_kBestellung ORDER BY kRechnung", true, new pelriTix("@tBestellung_kBestellung", tBestellung_kBestellung));
            return lListe;
        }

        /// <summary>Wie viele Rechnungen der Auftrag hat.</summary>
        public static int countForBestellung(int tBestellung_kBestellung)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM tRechnung WHERE tBestellung_kBestellung = @tBestellung_kBestellung",
                new pelriTix("@tBestellung_kBestellung", tBestellung_kBestellung));
        }
    }
}
