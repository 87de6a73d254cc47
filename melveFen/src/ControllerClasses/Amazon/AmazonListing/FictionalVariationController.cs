using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// The fictional variations of an article that has none and is no father: in the first input the user chooses one of
    /// the category's variation themes and gives a value for each Amazon variation of the theme. The article then takes
    /// each of them as a variation of its own, named as the Amazon variation, with that one value, mapped to the Amazon
    /// variation; listed, it takes the theme and the values.
    /// </summary>
    public class FictionalVariationController : IFictionalVariationController
    {
        private readonly IFictionalVariationUserControl _view;
        private readonly IJallaZa _artikel;
        private readonly IAmazonListingFirstUserinputForm _firstUserinputForm;
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;
        private IAmazonGroup _amazonGroup;
        private bool _hasArtikelVariationen;
        private List<string> _variationThemes = new List<string>();

        public FictionalVariationController(IFictionalVariationUserControl view, IJallaZa artikel, IAmazonListingFirstUserinputForm firstUserinputForm,
                                            AmazonDatabaseGateway amazonDatabaseGateway)
        {
            _view = view;
            _artikel = artikel;
            _firstUserinputForm = firstUserinputForm;
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _firstUserinputForm.KategorieChanged += OnKategorieChanged;
            _firstUserinputForm.FormClosed += OnFormClosed;
            _view.VariationThemeChanged += OnVariationThemeChanged;
        }

        public void SetAmazonGroup(IAmazonGroup amazonGroup)
        {
            _amazonGroup = amazonGroup;
            _amazonDatabaseGateway.SetVaterArtikelKey(_artikel.kArtikel);
            _hasArtikelVariationen = _amazonDatabaseGateway.IsParentArtikel(_artikel.kArtikel) || _amazonDatabaseGateway.GetWawiVariationToAmazonMap().Count > 0;
            ShowVariationThemes();
        }

        /// <summary>
        /// Active where the category offers themes and the user chose one.
        /// </summary>
        public bool HasActiveView()
        {
            return !IsVariationThemesEmpty() && !string.IsNullOrEmpty(_view.SelectedVariationTheme);
        }

        public bool IsVariationThemesEmpty()
        {
            return _variationThemes.Count == 0;
        }

        public void AddUserInputToArtikel()
        {
            foreach (IAdHocVariationThemeMapperUserControl mapper in _view.AdHocVariationThemeMapperUserControls)
            {
                _amazonDatabaseGateway.AddVariationToArtikel(_artikel.kArtikel, mapper.GetAmazonVariationName(_amazonGroup.PlattformKey), mapper.GetWawiVariationswertText());
            }
        }

        public void AddNewMappingsToDatabase()
        {
            foreach (IAdHocVariationThemeMapperUserControl mapper in _view.AdHocVariationThemeMapperUserControls)
            {
                string wawiVariation = mapper.GetAmazonVariationName(_amazonGroup.PlattformKey);
                if (!_amazonDatabaseGateway.IsWawiMappedToAmazonVariation(wawiVariation, mapper.GetAmazonVariationKey()))
                {
                    _amazonDatabaseGateway.AddWawiToAmazonVariationMapping(wawiVariation, mapper.GetAmazonVariationKey());
                }
            }
        }

        private void OnKategorieChanged(object sender, EventArgs e)
        {
            ShowVariationThemes();
        }

        private void OnVariationThemeChanged(object sender, EventArgs e)
        {
            string variationTheme = _view.SelectedVariationTheme;
            _view.SetAmazonVariationen(string.IsNullOrEmpty(variationTheme) ? new List<IAmazonVariationen>() : _amazonDatabaseGateway.GetAmazonVariationsOfVariationTheme(variationTheme));
            foreach (IAdHocVariationThemeMapperUserControl mapper in _view.AdHocVariationThemeMapperUserControls)
            {
                mapper.AdHocVariationswertChanged += (s, args) => EnableOk();
            }
            EnableOk();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            _firstUserinputForm.KategorieChanged -= OnKategorieChanged;
            _firstUserinputForm.FormClosed -= OnFormClosed;
            _view.VariationThemeChanged -= OnVariationThemeChanged;
        }

        /// <summary>
        /// The themes are the valid values of the chosen category's variation theme field; an article with variations of
        /// its own takes none.
        /// </summary>
        private void ShowVariationThemes()
        {
            _variationThemes = new List<string>();
            string beschriftung = "";
            if (_amazonGroup != null && !_hasArtikelVariationen && _firstUserinputForm.SelectedGroup != null)
            {
                _amazonGroup.SetDataFromjtlPf_amazon_group(_firstUserinputForm.SelectedGroup);
                _amazonGroup.LoadVorlage();
                _variationThemes = _amazonGroup.GetGueltigeWerteOfVariationTheme().Select(theme => theme.Key).ToList();
                beschriftung = _amazonGroup.GetItemWithId(VariationThemeManager.VariationThemeId)?.DisplayName;
            }
            _view.SetVariationThemes(beschriftung, _variationThemes);
        }

        /// <summary>
        /// OK takes a category, and each Amazon variation of a chosen theme its value.
        /// </summary>
        private void EnableOk()
        {
            _firstUserinputForm.EnableOk(_firstUserinputForm.SelectedGroup != null
                                         && _view.AdHocVariationThemeMapperUserControls.All(mapper => mapper.GetWawiVariationswertText().Length > 0));
        }
    }
}
