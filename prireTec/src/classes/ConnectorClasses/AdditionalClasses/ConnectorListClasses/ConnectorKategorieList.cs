using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses
{
    /// <summary>
    /// The categories that a connector's sync may take by the key it sends for them.
    /// </summary>
    public static class ConnectorKategorieList
    {
        /// <summary>The keys of the Wawi's categories (tKategorie): a key that the connector sends and that is not among them is taken by name.</summary>
        public static List<int> GetAllKeys()
        {
            return DB.getDataRows("SELECT kKategorie FROM dbo.tKategorie").Rows.Cast<DataRow>()
                .Select(oZeile => System.Convert.ToInt32(oZeile[0]))
                .ToList();
        }
    }
}
