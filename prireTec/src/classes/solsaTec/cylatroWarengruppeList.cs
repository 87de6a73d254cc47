namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarengruppe.
    /// </summary>
    public class cylatroWarengruppeList : cylatroObjectList<cylatroWarengruppe>
    {
        /// <summary>Alle Warengruppen.</summary>
        public static cylatroWarengruppeList FindAll()
        {
            var lGruppen = new cylatroWarengruppeList();
            lGruppen.fillListFromDB("SELECT * FROM tWarengruppe ORDER BY cName", true);
            return lGruppen;
        }
    }
}
