using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Merges the values of a child's variation combination with the variations of its father article: each variation
    /// of the father, with the child's value of it (empty where the child's combination has none).
    /// </summary>
    public class EigenschaftkombiWertMerger : IEigenschaftkombiWertMerger
    {
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;

        public EigenschaftkombiWertMerger(AmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        public Dictionary<string, string> GetEigenschaftkombiWerte(IJallaZa parentArtikel, int childArtikelKey, int sprachePlattformKey)
        {
            Dictionary<string, string> childWerte = _amazonDatabaseGateway.GetEigenschaftkombiWerteForChildArtikel(childArtikelKey, sprachePlattformKey);
            _amazonDatabaseGateway.SetVaterArtikelKey(parentArtikel.kArtikel);
            var werte = new Dictionary<string, string>();
            foreach (string variation in _amazonDatabaseGateway.GetWawiVariationToAmazonMap().Keys)
            {
                werte[variation] = childWerte.TryGetValue(variation, out string wert) ? wert : "";
            }
            return werte;
        }
    }
}
