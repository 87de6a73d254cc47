/*
 * Loads every value mapping of one group through one parameterized query on kGroup.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_mapping_variationswerte.
    /// </summary>
    public class cylatroPf_amazon_mapping_variationswerteList : cylatroObjectList<cylatroPf_amazon_mapping_variationswerte>
    {
        /// <summary>Die Zuordnungen der Gruppe.</summary>
        public static cylatroPf_amazon_mapping_variationswerteList FindByGroup(int kGroup)
        {
            var lZuordnungen = new cylatroPf_amazon_mapping_variationswerteList();
            // SELECT * fills all columns of each row. Without ORDER BY the database sets the
            // order, and a group with no rows gives an empty list rather than null.
            lZuordnungen.fillListFromDB("SELECT * FROM pf_amazon_mapping_variationswerte WHERE kGroup = @kGroup", true, new pelriTix("@kGroup", kGroup));
            return lZuordnungen;
        }
    }
}
