namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus ebay_mapitem (<see cref="cylatroEbay_mapitem"/>).</summary>
    public class cylatroEbay_mapitemList : cylatroObjectList<cylatroEbay_mapitem>
    {
        /// <summary>Alle geladenen Angebote, in der Reihenfolge des Ladens.</summary>
        public static cylatroEbay_mapitemList FindAll()
        {
            var lAngebote = new cylatroEbay_mapitemList();
            lAngebote.fillListFromDB("SELECT * FROM dbo.ebay_mapitem ORDER BY kEbay_mapitem", true);
            return lAngebote;
        }
    }
}
