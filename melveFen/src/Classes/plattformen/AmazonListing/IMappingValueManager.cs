/*
 * Collects the MapItem entries still missing across a list of child groups for one variation
 * theme, and maps a single Wawi value for an item and group.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IMappingValueManager
    {
        List<MapItem> GetMissingMappingValuesOfAmazonChildGroups(List<IAmazonGroup> amazonChildGroups, string variationTheme, IJallaZa parentArtikel);
        string MapWawiValue(string wawiValue, AmazonItem item, int groupKey);
    }
}
