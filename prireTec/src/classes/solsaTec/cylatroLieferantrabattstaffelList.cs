namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferantRabattStaffel.
    /// </summary>
    public class cylatroLieferantrabattstaffelList : cylatroObjectList<cylatroLieferantrabattstaffel>
    {
        /// <summary>Die Rabattstaffel des Lieferanten, nach der Schwelle fAb.</summary>
        public static cylatroLieferantrabattstaffelList FindByLieferant(int kLieferant)
        {
            var lStaffel = new cylatroLieferantrabattstaffelList();
            lStaffel.fillListFromDB("SELECT * FROM tLieferantRabattStaffel WHERE kLieferant = @kLieferant ORDER BY fAb", true,
                new pelriTix("@kLieferant", kLieferant));
            return lStaffel;
        }
    }
}
