/*
 * Builds a child's group in a fixed order of steps. It creates an empty group and reads the
 * parent's stored group record by GroupKey. It gives the child the parent's user and the child
 * article's key, number and name. Then it loads the template, copies the parent's values into it,
 * sets the SKU, name and description, and finally sets the variation fields from the parent's SKU
 * value and article.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Builds the group of a child article from its parent's group: the same account, marketplace and category, the
    /// parent's values (the child's own where the parent gives none), the child's SKU, name and description, and its
    /// variation fields.
    /// </summary>
    public class AmazonChildgroupCreator : IAmazonChildgroupCreator
    {
        private readonly IAmazonGroupFactory _amazonGroupFactory;
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonGroupGateway _amazonGroupGateway;
        private readonly IAmazonChildVorlageValuesSetter _amazonChildVorlageValuesSetter;
        private readonly IAmazonVariationInformationSetterFactory _amazonVariationInformationSetterFactory;

        /// <param name="amazonItemWertSetter">Not needed here: the child's own values come through the Vorlage values setter.</param>
        public AmazonChildgroupCreator(IAmazonGroupFactory amazonGroupFactory, AmazonDatabaseGateway amazonDatabaseGateway, IAmazonItemWertSetter amazonItemWertSetter,
                                       IAmazonGroupGateway amazonGroupGateway, IAmazonChildVorlageValuesSetter amazonChildVorlageValuesSetter,
                                       IAmazonVariationInformationSetterFactory amazonVariationInformationSetterFactory)
        {
            _amazonGroupFactory = amazonGroupFactory;
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonGroupGateway = amazonGroupGateway;
            _amazonChildVorlageValuesSetter = amazonChildVorlageValuesSetter;
            _amazonVariationInformationSetterFactory = amazonVariationInformationSetterFactory;
        }

        public IAmazonGroup MakeAmazonChildgroup(IJallaZa childArtikel, IAmazonGroup parentAmazonGroup, IJallaZa parentArtikel)
        {
            IAmazonGroup childGroup = _amazonGroupFactory.Create();
            // SetDataFromjtlPf_amazon_group sets Name and PlattformKey only for a
            // cylatroPf_amazon_group record, and LoadVorlage picks the template by these two.
            childGroup.SetDataFromjtlPf_amazon_group(_amazonGroupGateway.GetGroupByKey(parentAmazonGroup.GroupKey));
            childGroup.UserKey = parentAmazonGroup.UserKey;
            childGroup.SetIntialValues(new InitialAmazonGroupValues { ArtikelKey = childArtikel.kArtikel, ArtikelNumber = childArtikel.cArtNr, ArtikelName = childArtikel.cName });
            // LoadVorlage clears Items and rebuilds them from the template, so it must run before
            // any value is copied in.
            childGroup.LoadVorlage();
            // Reading the parent's Vorlage writes the parent items' current values into its Wert
            // column first, so values the parent holds only in its items carry over.
            _amazonChildVorlageValuesSetter.SetValuesFromParent(childGroup, parentAmazonGroup.Vorlage);
            // Runs after the parent's values are copied, so whatever it sets is not overwritten by
            // them.
            new AmazonSkuNameAndDescriptionSetter(_amazonDatabaseGateway).SetValuesFor(childGroup);
            // The parent's SKU value is null when the parent group has no item with that id.
            ResetVariationsInformationenOfChild(childGroup, parentAmazonGroup.GetItemWithId(AmazonSkuNameAndDescriptionSetter.ItemSkuId)?.Wert, parentArtikel);
            return childGroup;
        }

        public void ResetVariationsInformationenOfChild(IAmazonGroup childAmazonGroup, string parentItemSkuWert, IJallaZa parentArtikel)
        {
            // The child's article is read fresh from the database by the group's ArtikelKey.
            _amazonVariationInformationSetterFactory.CreateWith(childAmazonGroup, _amazonDatabaseGateway.GetArtikel(childAmazonGroup.ArtikelKey))
                                                    .SetVariationsInformationen(parentItemSkuWert, parentArtikel);
        }
    }
}
