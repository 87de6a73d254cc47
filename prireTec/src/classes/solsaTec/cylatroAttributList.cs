namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAttribut.
    /// </summary>
    public class cylatroAttributList : cylatroObjectList<cylatroAttribut>
    {
        /// <summary>Alle Attribute und eigenen Felder.</summary>
        public static cylatroAttributList FindAll()
        {
            var lListe = new cylatroAttributList();
            lListe.fillListFromDB("SELECT * FROM tAttribut", true);
            return lListe;
        }
    }
}
