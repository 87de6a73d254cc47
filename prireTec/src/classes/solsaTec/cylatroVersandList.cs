namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersand.
    /// </summary>
    public class cylatroVersandList : cylatroObjectList<cylatroVersand>
    {
        /// <summary>Die Pakete des Lieferscheins.</summary>
        public static cylatroVersandList FindByLieferschein(int kLieferschein)
        {
            var lVersand = new cylatroVersandList();
            lVersand.fillListFromDB("SELECT * FROM tVersand WHERE kLieferschein = @kLieferschein", true, new pelriTix("@kLieferschein", kLieferschein));
            return lVersand;
        }
    }
}
