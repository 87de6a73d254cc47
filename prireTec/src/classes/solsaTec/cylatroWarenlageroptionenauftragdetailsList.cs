namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenlagerOptionenAuftragDetails.
    /// </summary>
    public class cylatroWarenlageroptionenauftragdetailsList : cylatroObjectList<cylatroWarenlageroptionenauftragdetails>
    {
        /// <summary>Lädt alle Auftragsspalten der Auftragsdetails.</summary>
        public void fetchAllObjects()
        {
            fillListFromDB("SELECT * FROM tWarenlagerOptionenAuftragDetails ORDER BY kWarenlagerOptionenAuftragDetails", true);
        }
    }
}
