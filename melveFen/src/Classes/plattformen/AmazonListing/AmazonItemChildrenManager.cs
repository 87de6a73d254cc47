/*
 * Builds and stores the listing items of a father article's children next to a parent listing
 * group. CreateAmazonItemsForChildren turns each child article into a child group derived from the
 * parent group and its article. It then lets the user map variation values that have no mapping
 * yet. Finally it writes each child's item, its value mappings and the waiting-to-be-sent status.
 * DeleteAmazonChildrenOfParentItem removes the child items of a parent item one by one through the
 * deleter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Lists the children of a father article with its parent listing: one group and item a child article, by the
    /// parent's variation theme. The user maps the variation values Amazon does not take first; the children's items
    /// then wait to be sent with the parent's.
    /// </summary>
    public class AmazonItemChildrenManager : IAmazonItemChildrenManager
    {
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonChildgroupCreator _amazonChildgroupCreator;
        private readonly IMappingValueManager _mappingValueManager;
        private readonly AmazonItemMappingGateway _amazonItemMappingGateway;
        private readonly AmazonItemDeleter _amazonItemDeleter;
        private readonly AmazonItemGateway _amazonItemGateway;
        private readonly IMinimalWawiToAmazonValueControllerFactory _minimalWawiToAmazonValueControllerFactory;

        public AmazonItemChildrenManager(IAmazonDatabaseGateway amazonDatabaseGateway, IAmazonChildgroupCreator amazonChildgroupCreator, IMappingValueManager mappingValueManager,
                                         AmazonItemMappingGateway amazonItemMappingGateway, AmazonItemDeleter amazonItemDeleter, AmazonItemGateway amazonItemGateway,
                                         IMinimalWawiToAmazonValueControllerFactory minimalWawiToAmazonValueControllerFactory)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonChildgroupCreator = amazonChildgroupCreator;
            _mappingValueManager = mappingValueManager;
            _amazonItemMappingGateway = amazonItemMappingGateway;
            _amazonItemDeleter = amazonItemDeleter;
            _amazonItemGateway = amazonItemGateway;
            _minimalWawiToAmazonValueControllerFactory = minimalWawiToAmazonValueControllerFactory;
        }

        public void CreateAmazonItemsForChildren(IAmazonGroup amazonParentgroup, IJallaZa parentArtikel)
        {
            // There is one group per child article returned for the parent's kArtikel. With no
            // children the list is empty and every later loop does nothing.
            List<IAmazonGroup> childGroups = _amazonDatabaseGateway.GetChildartikelFindByVaterArtikel(parentArtikel.kArtikel)
                .Select(childArtikel => _amazonChildgroupCreator.MakeAmazonChildgroup(childArtikel, amazonParentgroup, parentArtikel)).ToList();
            // The parent's variation theme value is passed on. If the parent group has no theme
            // item, the null-conditional passes null instead.
            List<MapItem> missingMappings = _mappingValueManager.GetMissingMappingValuesOfAmazonChildGroups(childGroups,
                amazonParentgroup.GetItemWithId(VariationThemeManager.VariationThemeId)?.Wert, parentArtikel);
            // The && short-circuits, so the dialog is only built and shown when at least one
            // mapping is missing. If the user cancels it, the child groups keep the values they
            // were first made with and are still stored below.
            if (missingMappings.Count > 0
                && _minimalWawiToAmazonValueControllerFactory.CreateWith(missingMappings, amazonParentgroup.GroupKey).ShowDialog() == DialogResult.OK)
            {
                // The values mapped now go into the children's variation fields.
                string parentItemSkuWert = amazonParentgroup.GetItemWithId(AmazonSkuNameAndDescriptionSetter.ItemSkuId)?.Wert;
                foreach (IAmazonGroup childGroup in childGroups)
                {
                    // Each child's variation information is set again with the parent's SKU value.
                    // That value is null when the parent group has no item_sku field.
                    _amazonChildgroupCreator.ResetVariationsInformationenOfChild(childGroup, parentItemSkuWert, parentArtikel);
                }
            }
            foreach (IAmazonGroup childGroup in childGroups)
            {
                // The new item key is stored on the group before the mapping and status calls,
                // which receive that same group.
                childGroup.ItemKey = _amazonItemGateway.CreateNewItem(childGroup);
                _amazonItemMappingGateway.SaveAmazonItemMappingsToDb(childGroup);
                // Each child ends in the Einzustellend status, but only after its mappings have
                // been saved.
                _amazonItemGateway.SetStatusFromItemRepresentedByAmazonGroupTo(childGroup, cylatroPf_amazon_itemBase.Datentypname.Einzustellend);
            }
        }

        public void DeleteAmazonChildrenOfParentItem(int parentItemKey, int oldGroupKey = 0)
        {
            // oldGroupKey is 0 when the caller gives none. It goes to the gateway's child lookup
            // together with the parent item key.
            foreach (ArtikelForAmazon childItem in _amazonItemGateway.GetChilditems(parentItemKey, oldGroupKey))
            {
                // Each child item is deleted on its own, with its item key and article key.
                _amazonItemDeleter.DeleteItemSilently(childItem.ItemKey, childItem.ArtikelKey);
            }
        }
    }
}
