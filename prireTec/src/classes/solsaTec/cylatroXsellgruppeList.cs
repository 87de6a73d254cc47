namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tXSellGruppe.
    /// </summary>
    public class cylatroXsellgruppeList : cylatroObjectList<cylatroXsellgruppe>
    {
        /// <summary>Alle Cross-Selling-Gruppen in allen Sprachen.</summary>
        public static cylatroXsellgruppeList FindAll()
        {
            var lGruppen = new cylatroXsellgruppeList();
            lGruppen.fillListFromDB("SELECT * FROM tXSellGruppe ORDER BY kXSellGruppe, kSprache", true);
            return lGruppen;
        }
    }
}
