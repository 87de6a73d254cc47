using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses.ConnectorListClasses
{
    /// <summary>
    /// The variations (tEigenschaft) of articles as the connector sync needs them, each with its texts.
    /// </summary>
    public class ConnectorEigenschaftList : cylatroObjectList<cylatroEigenschaft>
    {
        /// <summary>The variations of the articles, by their place.</summary>
        public static ConnectorEigenschaftList ConnectorFindComplete(List<int> lArtikel)
        {
            if (lArtikel.Count == 0)
                return new ConnectorEigenschaftList();
            return CreateAndFill<ConnectorEigenschaftList>(
                "SELECT * FROM dbo.tEigenschaft WHERE kArtikel IN (" + string.Join(", ", lArtikel.Select((k, i) => "@k" + i)) + ") ORDER BY kArtikel, nSort", true,
                lArtikel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
        }
    }
}
