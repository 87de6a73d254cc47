/*
 * Loads the DotLiquid template rows of one group with a single parameterized query.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus pf_amazon_dotliquidmapping.
    /// </summary>
    public class cylatroPf_amazon_dotliquidmappingList : cylatroObjectList<cylatroPf_amazon_dotliquidmapping>
    {
        /// <summary>Die DotLiquid-Vorlagen der Gruppe.</summary>
        public static cylatroPf_amazon_dotliquidmappingList FindByGroup(int kGroup)
        {
            var lVorlagen = new cylatroPf_amazon_dotliquidmappingList();
            // kGroup goes in as @kGroup rather than into the SQL text. With no ORDER BY, the
            // database decides the row order. A group without rows gives an empty list.
            lVorlagen.fillListFromDB("SELECT * FROM pf_amazon_dotliquidmapping WHERE kGroup = @kGroup", true, new pelriTix("@kGroup", kGroup));
            return lVorlagen;
        }
    }
}
