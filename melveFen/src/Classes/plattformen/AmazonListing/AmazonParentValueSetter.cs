using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Makes the group of a father article the parent of its children's listings: it is marked as parent, takes the
    /// variation theme that fits the article, and takes no variation value itself.
    /// </summary>
    public class AmazonParentValueSetter : IAmazonParentValueSetter
    {
        public const string ParentChildId = "parent_child";
        public const string Parent = "parent";

        private readonly IAmazonItemEnableStateSetter _amazonItemEnableStateSetter;
        private readonly IVariationThemeManager _variationThemeManager;

        /// <param name="amazonItemMappingGateway">Not needed here: the values are stored with the group's other values.</param>
        public AmazonParentValueSetter(AmazonItemMappingGateway amazonItemMappingGateway, IAmazonItemEnableStateSetter amazonItemEnableStateSetter,
                                       IVariationThemeManager variationThemeManager)
        {
            _amazonItemEnableStateSetter = amazonItemEnableStateSetter;
            _variationThemeManager = variationThemeManager;
        }

        public void SetValues(IJallaZa parentArtikel, IAmazonGroup amazonGroup)
        {
            AmazonItem parentChild = amazonGroup.GetItemWithId(ParentChildId);
            if (parentChild != null)
            {
                parentChild.Wert = Parent;
            }
            _variationThemeManager.SetVariationTheme(parentArtikel, amazonGroup);
            _amazonItemEnableStateSetter.SetEnableStateOfParentItems(amazonGroup);
        }
    }
}
