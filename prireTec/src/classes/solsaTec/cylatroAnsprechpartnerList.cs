namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAnsprechpartner.
    /// </summary>
    public class cylatroAnsprechpartnerList : cylatroObjectList<cylatroAnsprechpartner>
    {
        /// <summary>Die Ansprechpartner des Lieferanten, nach Name.</summary>
        public static cylatroAnsprechpartnerList FindByLieferant(int kLieferant)
        {
            var lAnsprechpartner = new cylatroAnsprechpartnerList();
            lAnsprechpartner.fillListFromDB("SELECT * FROM tAnsprechpartner WHERE kLieferant = @kLieferant ORDER BY cName",
                true, new pelriTix("@kLieferant", kLieferant));
            return lAnsprechpartner;
        }
    }
}
