using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Sets which fields of the Amazon variations a group's user may fill: a parent takes no variation value; any other
    /// group takes those of the variations of its variation theme.
    /// </summary>
    public class AmazonItemEnableStateSetter : IAmazonItemEnableStateSetter
    {
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;

        public AmazonItemEnableStateSetter(IAmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        public void SetEnableStateOfParentItems(IAmazonGroup parentGroup)
        {
            foreach (string itemId in _amazonDatabaseGateway.GetAllAmazonVariationAndMappedItems())
            {
                SetEnabled(parentGroup, itemId, false);
            }
        }

        public void SetEnableStateOfItems(IAmazonGroup amazonGroup)
        {
            foreach (string itemId in _amazonDatabaseGateway.GetAllAmazonVariationAndMappedItems())
            {
                SetEnabled(amazonGroup, itemId, true);
            }
            foreach (string itemId in _amazonDatabaseGateway.GetAmazonItemsToHide(amazonGroup.GetItemWithId(VariationThemeManager.VariationThemeId)?.Wert))
            {
                SetEnabled(amazonGroup, itemId, false);
            }
        }

        private static void SetEnabled(IAmazonGroup amazonGroup, string itemId, bool enabled)
        {
            AmazonItem item = amazonGroup.GetItemWithId(itemId);
            if (item != null)
            {
                item.IsEnabled = enabled;
            }
        }
    }
}
