/*
 * Fills a child group's variation fields in two passes. First, three fixed fields mark the group
 * as a child of the parent's SKU, linked by variation. Then each variation value the merger yields
 * for the child is written into the field whose id the gateway gives for that variation, after the
 * mapping manager translates the value. Fields the group does not hold are skipped without error,
 * so the setter writes only what the group's template has.
 */
using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Writes the variation fields of a child's group: it is a child (parent_child) of the parent's SKU (parent_sku)
    /// by variation (relationship_type), and each variation value of its combination goes, mapped to Amazon's value,
    /// into the field of the Amazon variation its Wawi variation is mapped to.
    /// </summary>
    public class AmazonVariationInformationsSetter : IAmazonVariationInformationsSetter
    {
        public const string ParentSkuId = "parent_sku";
        public const string RelationshipTypeId = "relationship_type";
        public const string Child = "child";
        public const string Variation = "Variation";

        private readonly IAmazonGroup _childAmazonGroup;
        private readonly IJallaZa _childArtikel;
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IMappingValueManager _mappingValueManager;
        private readonly IEigenschaftkombiWertMerger _eigenschaftkombiWertMerger;

        public AmazonVariationInformationsSetter(IAmazonGroup childAmazonGroup, IJallaZa childArtikel, IAmazonDatabaseGateway amazonDatabaseGateway,
                                                 IMappingValueManager mappingValueManager, IEigenschaftkombiWertMerger eigenschaftkombiWertMerger)
        {
            _childAmazonGroup = childAmazonGroup;
            _childArtikel = childArtikel;
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _mappingValueManager = mappingValueManager;
            _eigenschaftkombiWertMerger = eigenschaftkombiWertMerger;
        }

        public void SetVariationsInformationen(string parentItemSkuWert, IJallaZa parentArtikel)
        {
            // The fixed values go in before the variation loop, so they are set even when the
            // father has no variations.
            SetWert(AmazonParentValueSetter.ParentChildId, Child);
            SetWert(ParentSkuId, parentItemSkuWert);
            SetWert(RelationshipTypeId, Variation);
            // With the merger shown here, every variation of the father comes back, and a
            // variation the child's combination lacks carries an empty string, which is still
            // mapped and written.
            foreach (KeyValuePair<string, string> variationswert in _eigenschaftkombiWertMerger.GetEigenschaftkombiWerte(parentArtikel, _childArtikel.kArtikel, _childAmazonGroup.SpracheKey))
            {
                // A null or empty id means the variation is not mapped to any Amazon variation, so
                // it is skipped without a lookup in the group.
                string itemId = _amazonDatabaseGateway.GetItemIdToAddVariationValue(variationswert.Key);
                AmazonItem item = string.IsNullOrEmpty(itemId) ? null : _childAmazonGroup.GetItemWithId(itemId);
                if (item != null)
                {
                    // The field's previous value is replaced by the value the manager maps for
                    // this item and group key.
                    item.Wert = _mappingValueManager.MapWawiValue(variationswert.Value, item, _childAmazonGroup.GroupKey);
                }
            }
        }

        private void SetWert(string itemId, string wert)
        {
            // A null item means the group has no field with that id, so the value is dropped.
            AmazonItem item = _childAmazonGroup.GetItemWithId(itemId);
            if (item != null)
            {
                item.Wert = wert;
            }
        }
    }
}
