namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellungColor.
    /// </summary>
    public class cylatroBestellungcolorList : cylatroObjectList<cylatroBestellungcolor>
    {
        /// <summary>Alle Farben (die Farbmenüs der Auftragsliste und der Umlagerungen).</summary>
        public static cylatroBestellungcolorList FindAll()
        {
            var lFarben = new cylatroBestellungcolorList();
            lFarben.getAllObjects();
            return lFarben;
        }
    }
}
