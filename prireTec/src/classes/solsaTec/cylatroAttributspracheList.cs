namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAttributSprache.
    /// </summary>
    public class cylatroAttributspracheList : cylatroObjectList<cylatroAttributsprache>
    {
        /// <summary>Alle Namen aller Attribute.</summary>
        public static cylatroAttributspracheList FindAll()
        {
            var lListe = new cylatroAttributspracheList();
            lListe.fillListFromDB("SELECT * FROM tAttributSprache", true);
            return lListe;
        }
    }
}
