using System.Collections.Generic;
using melveFen.Models.MVCModels.Amazon.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    /// <summary>
    /// Stores item value mappings and DotLiquid mappings.
    /// </summary>
    public interface IAmazonItemMappingGateway
    {
        /// <summary>
        /// <para>Lädt die in der Datenbank gespeicherten Mappings</para>
        /// <para>Setzt dann DropdownValues entsprechend</para>
        /// </summary>
        void LoadAmazonItemMappingsFromDb(IAmazonGroup amazonGroup);

        /// <summary>
        /// Speichert Dropdownvalues mappings.
        /// Dropdownvalues wirken sich überall beim Dropdownvalue aus, da es ein by reference ist.
        ///  Wenn die Funktion aufgerufen wird, sind diese Werte reflektiert.
        /// Nicht vollständig getestet.
        /// </summary>
        void SaveAmazonItemMappingsToDb(IAmazonGroup amazonGroup);

        /// <summary>
        /// Loads DotLiquid mappings of a group.
        /// </summary>
        void LoadDotLiquidFromDb(IAmazonGroup amazonGroup);
        /// <summary>
        /// Item mappings are keyed by item key and item id.
        /// </summary>
        void SetItemMapping(int itemKey, string itemId, string wert);
        void DeleteMappingOf(int itemKey);
        /// <summary>
        /// DotLiquid mappings are keyed by group key and item id, not by item.
        /// </summary>
        void SetDotliquidMapping(int groupKey, string itemId, string wert);
        void DeleteDotliquid(string itemId, int groupKey);
        void DeleteDotliquidOfGroup(int groupKey);
        /// <summary>
        /// Groups that have DotLiquid mappings.
        /// </summary>
        List<int> GetGroupKeysWihtDotLiquidMappings();
    }
}
