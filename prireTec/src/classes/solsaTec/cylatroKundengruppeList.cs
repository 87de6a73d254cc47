namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tKundenGruppe.
    /// </summary>
    public class cylatroKundengruppeList : cylatroObjectList<cylatroKundengruppe>
    {
        /// <summary>Alle Kundengruppen.</summary>
        public static cylatroKundengruppeList FindAll()
        {
            var lGruppen = new cylatroKundengruppeList();
            lGruppen.fillListFromDB("SELECT * FROM tKundenGruppe ORDER BY cName", true);
            return lGruppen;
        }
    }
}
