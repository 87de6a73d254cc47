namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantErlaubteLieferlaender.
    /// </summary>
    public class cylatroLieferanterlaubtelieferlaenderList : cylatroObjectList<cylatroLieferanterlaubtelieferlaender>
    {
        /// <summary>Die Länder, in die der Lieferant liefert.</summary>
        public static cylatroLieferanterlaubtelieferlaenderList FindByLieferant(int kLieferant)
        {
            var lLaender = new cylatroLieferanterlaubtelieferlaenderList();
            lLaender.fillListFromDB("SELECT * FROM tLieferantErlaubteLieferlaender WHERE kLieferant = @kLieferant", true,
                new pelriTix("@kLieferant", kLieferant));
            return lLaender;
        }
    }
}
