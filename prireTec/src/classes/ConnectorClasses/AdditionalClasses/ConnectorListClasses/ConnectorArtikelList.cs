using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses
{
    /// <summary>
    /// The keys and article numbers of the Wawi's articles, which the connector sync checks new products against.
    /// </summary>
    public static class ConnectorArtikelList
    {
        /// <summary>The keys of all articles.</summary>
        public static List<int> GetAllKeys()
        {
            return DB.GetObjectsOfSingleColumnTable("SELECT kArtikel FROM dbo.tArtikel").Select(o => System.Convert.ToInt32(o)).ToList();
        }

        /// <summary>The article numbers of all articles.</summary>
        public static List<string> GetAllSKUs()
        {
            return DB.GetObjectsOfSingleColumnTable("SELECT cArtNr FROM dbo.tArtikel").Select(o => o as string ?? string.Empty).ToList();
        }
    }
}
