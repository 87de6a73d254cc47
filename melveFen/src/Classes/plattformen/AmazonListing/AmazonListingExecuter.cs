using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.Amazon.Resources;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Lists an article on Amazon: the user chooses account, marketplace and category, completes the category's fields,
    /// and the article's listing item (pf_amazon_Item) with its values (pf_amazon_ItemMapping) waits to be sent
    /// (Einzustellend). Items left unconfirmed by an earlier run are dropped first; a cancelled listing drops its item.
    /// Without the GUI the article's listings are taken again from the article and wait to be sent again. A father
    /// article is listed as the parent, with the variation theme that fits its variations, and its children with it; any
    /// other article whose variations are all mapped and of one value each (its fictional ones) takes the theme that fits
    /// them and their values.
    /// </summary>
    public class AmazonListingExecuter : IAmazonListingExecuter
    {
        private readonly IAmazonItemChildrenManager _amazonItemChildrenManager;
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonGroupConstructor _amazonGroupConstructor;
        private readonly AmazonItemMappingGateway _amazonItemMappingGateway;
        private readonly IAmazonParentValueSetter _amazonParentValueSetter;
        private readonly IVariationThemeManager _variationThemeManager;
        private readonly AmazonItemDeleter _amazonItemDeleter;
        private readonly IStaticCylatroMessageBoxCaller _cylatroMessageBoxCaller;
        private readonly IAmazonListingEditor _amazonListingEditor;
        private readonly AmazonItemGateway _amazonItemGateway;
        private readonly IAmazonGroupFactory _amazonGroupFactory = new AmazonGroupFactory();
        private readonly IAmazonGroupGateway _amazonGroupGateway = new AmazonGroupGateway();

        public AmazonListingExecuter(IAmazonItemChildrenManager amazonItemChildrenManager,
                                     AmazonDatabaseGateway amazonDatabaseGateway,
                                     IAmazonGroupConstructor amazonGroupConstructor,
                                     AmazonItemMappingGateway amazonItemMappingGateway,
                                     IAmazonParentValueSetter amazonParentValueSetter,
                                     IVariationThemeManager variationThemeManager,
                                     AmazonItemDeleter amazonItemDeleter,
                                     IStaticCylatroMessageBoxCaller cylatroMessageBoxCaller,
                                     IAmazonListingEditor amazonListingEditor,
                                     AmazonItemGateway amazonItemGateway)
        {
            _amazonItemChildrenManager = amazonItemChildrenManager;
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonGroupConstructor = amazonGroupConstructor;
            _amazonItemMappingGateway = amazonItemMappingGateway;
            _amazonParentValueSetter = amazonParentValueSetter;
            _variationThemeManager = variationThemeManager;
            _amazonItemDeleter = amazonItemDeleter;
            _cylatroMessageBoxCaller = cylatroMessageBoxCaller;
            _amazonListingEditor = amazonListingEditor;
            _amazonItemGateway = amazonItemGateway;
        }

        /// <summary>
        /// 0 where the article's listing waits to be sent, 1 where there is no account or the user cancelled.
        /// </summary>
        public int Execute(int kArtikel)
        {
            return ExecuteWithPredefinedAmazonGroup(kArtikel, null);
        }

        /// <summary>
        /// As Execute, with the account, marketplace and category of the given group (null: the user chooses them).
        /// </summary>
        public int ExecuteWithPredefinedAmazonGroup(int kArtikel, IAmazonGroup amazonGroup)
        {
            if (_amazonDatabaseGateway.HasNoAmazonAccount())
            {
                _cylatroMessageBoxCaller.Show(AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Sie_haben_kein_aktives_Amazonkonto_in_den_Kontoeinstellungen_angelegt__Bitte_richten_Sie_ein_Amazonkonto_in_CYLATRO_Wawi_ein_,
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 1;
            }
            IJallaZa artikel = _amazonDatabaseGateway.GetArtikel(kArtikel);
            _amazonItemDeleter.DeleteStatusNullItems(kArtikel);
            if (amazonGroup == null)
            {
                amazonGroup = _amazonGroupConstructor.Execute(artikel);
                if (amazonGroup == null)
                {
                    return 1;
                }
            }
            else
            {
                amazonGroup.SetIntialValues(new InitialAmazonGroupValues { ArtikelKey = artikel.kArtikel, ArtikelNumber = artikel.cArtNr, ArtikelName = artikel.cName });
                amazonGroup.LoadVorlage();
            }
            amazonGroup.ItemKey = _amazonItemGateway.CreateNewItem(amazonGroup);
            bool isParent = _amazonDatabaseGateway.IsParentArtikel(kArtikel);
            if (isParent)
            {
                _amazonParentValueSetter.SetValues(artikel, amazonGroup);
            }
            else
            {
                SetFictionalVariationValues(artikel, amazonGroup);
            }
            if (_amazonListingEditor.EditAmazonGroup(amazonGroup, artikel, true).CancelVorgang)
            {
                _amazonItemDeleter.DeleteItemSilently(amazonGroup.ItemKey, kArtikel);
                return 1;
            }
            Speichern(amazonGroup);
            if (isParent && IsVariationThemeComputable(amazonGroup, artikel))
            {
                _amazonItemChildrenManager.CreateAmazonItemsForChildren(amazonGroup, artikel);
            }
            return 0;
        }

        public void ExecuteWithoutGui(int kArtikel)
        {
            IJallaZa artikel = _amazonDatabaseGateway.GetArtikel(kArtikel);
            foreach (ArtikelForAmazon artikelForAmazon in _amazonItemGateway.GetItemsOfArtikel(kArtikel))
            {
                ICylatroPfAmazonGroup group = _amazonGroupGateway.GetGroupByKey(artikelForAmazon.GroupKey);
                if (group == null)
                {
                    // The category of this listing is gone: there is no template to take its fields from.
                    continue;
                }
                IAmazonGroup amazonGroup = _amazonGroupFactory.Create();
                amazonGroup.SetDataFromjtlPf_amazon_group(group);
                amazonGroup.SetIntialValues(new InitialAmazonGroupValues { ArtikelKey = artikel.kArtikel, ArtikelNumber = artikel.cArtNr, ArtikelName = artikel.cName });
                amazonGroup.SetArtikelForAmazonToThis(artikelForAmazon);
                amazonGroup.LoadVorlage();
                _amazonItemMappingGateway.LoadAmazonItemMappingsFromDb(amazonGroup);
                bool isParent = _amazonDatabaseGateway.IsParentArtikel(kArtikel);
                if (isParent)
                {
                    _amazonParentValueSetter.SetValues(artikel, amazonGroup);
                }
                else
                {
                    SetFictionalVariationValues(artikel, amazonGroup);
                }
                _amazonListingEditor.EditAmazonGroup(amazonGroup, artikel, false);
                Speichern(amazonGroup);
                if (isParent && IsVariationThemeComputable(amazonGroup, artikel))
                {
                    // The children are listed again from the father's current variations.
                    _amazonItemChildrenManager.DeleteAmazonChildrenOfParentItem(amazonGroup.ItemKey);
                    _amazonItemChildrenManager.CreateAmazonItemsForChildren(amazonGroup, artikel);
                }
            }
        }

        /// <summary>
        /// The children go with the parent only where its variation theme fits the father's variations.
        /// </summary>
        private bool IsVariationThemeComputable(IAmazonGroup amazonGroup, IJallaZa artikel)
        {
            AmazonItem variationThemeItem = amazonGroup.GetItemWithId(VariationThemeManager.VariationThemeId);
            return variationThemeItem != null && _variationThemeManager.IsVariationThemeComputable(artikel, variationThemeItem);
        }

        /// <summary>
        /// An article that is no father, with variations of one value each, all mapped to Amazon's, takes the theme that
        /// fits them and the value of each in the field of its Amazon variation.
        /// </summary>
        private void SetFictionalVariationValues(IJallaZa artikel, IAmazonGroup amazonGroup)
        {
            Dictionary<string, string> werte = _amazonDatabaseGateway.GetEigenschaftWerteOfArtikel(artikel.kArtikel);
            if (werte.Count == 0 || _variationThemeManager.HasArtikelNotMappedVariationseigenschaften(artikel))
            {
                return;
            }
            _variationThemeManager.SetVariationTheme(artikel, amazonGroup);
            foreach (KeyValuePair<string, string> wert in werte)
            {
                AmazonItem item = amazonGroup.GetItemWithId(_amazonDatabaseGateway.GetItemIdToAddVariationValue(wert.Key));
                if (item != null)
                {
                    item.Wert = wert.Value;
                }
            }
        }

        private void Speichern(IAmazonGroup amazonGroup)
        {
            _amazonItemMappingGateway.SaveAmazonItemMappingsToDb(amazonGroup);
            _amazonItemGateway.SetStatusFromItemRepresentedByAmazonGroupTo(amazonGroup, cylatroPf_amazon_itemBase.Datentypname.Einzustellend);
        }
    }
}
