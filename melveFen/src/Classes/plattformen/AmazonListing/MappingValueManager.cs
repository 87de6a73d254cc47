using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Maps an article's values to the values Amazon accepts in a field: a value among the field's valid values (or for
    /// a field without them) stays; else the group's stored mapping (pf_amazon_mapping_variationswerte) gives Amazon's.
    /// Of the children of a father article it finds the variation values of the variation theme that need a mapping
    /// still: not valid for their field and mapped in no stored mapping of the group.
    /// </summary>
    public class MappingValueManager : IMappingValueManager
    {
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonMappingVariationswerteGateway _amazonMappingVariationswerteGateway;
        private readonly IEigenschaftkombiWertMerger _eigenschaftkombiWertMerger;

        public MappingValueManager(IAmazonDatabaseGateway amazonDatabaseGateway, IAmazonMappingVariationswerteGateway amazonMappingVariationswerteGateway,
                                   IEigenschaftkombiWertMerger eigenschaftkombiWertMerger)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonMappingVariationswerteGateway = amazonMappingVariationswerteGateway;
            _eigenschaftkombiWertMerger = eigenschaftkombiWertMerger;
        }

        public List<MapItem> GetMissingMappingValuesOfAmazonChildGroups(List<IAmazonGroup> amazonChildGroups, string variationTheme, IJallaZa parentArtikel)
        {
            var missing = new List<MapItem>();
            List<string> itemIdsOfTheme = _amazonDatabaseGateway.GetAmazonVariationsOfVariationTheme(variationTheme).Select(variation => variation.cItemId).ToList();
            foreach (IAmazonGroup childGroup in amazonChildGroups)
            {
                foreach (KeyValuePair<string, string> variationswert in _eigenschaftkombiWertMerger.GetEigenschaftkombiWerte(parentArtikel, childGroup.ArtikelKey, childGroup.SpracheKey))
                {
                    string itemId = _amazonDatabaseGateway.GetItemIdToAddVariationValue(variationswert.Key);
                    AmazonItem item = string.IsNullOrEmpty(itemId) || !itemIdsOfTheme.Contains(itemId) ? null : childGroup.GetItemWithId(itemId);
                    if (item != null && !string.IsNullOrEmpty(variationswert.Value) && !IsGueltig(variationswert.Value, item)
                        && _amazonMappingVariationswerteGateway.GetAmazonValueFor(variationswert.Value, childGroup.GroupKey).Count == 0
                        && !missing.Any(mapItem => mapItem.WawiWert == variationswert.Value && mapItem.Item.Id == item.Id))
                    {
                        missing.Add(new MapItem(variationswert.Value, item));
                    }
                }
            }
            return missing;
        }

        public string MapWawiValue(string wawiValue, AmazonItem item, int groupKey)
        {
            if (IsGueltig(wawiValue, item))
            {
                return wawiValue;
            }
            return _amazonMappingVariationswerteGateway.GetAmazonValueFor(wawiValue, groupKey).FirstOrDefault() ?? wawiValue;
        }

        private static bool IsGueltig(string wert, AmazonItem item)
        {
            return item.GueltigeWerte.Count == 0 || item.GueltigeWerte.Any(gueltig => gueltig.Key == wert);
        }
    }
}
