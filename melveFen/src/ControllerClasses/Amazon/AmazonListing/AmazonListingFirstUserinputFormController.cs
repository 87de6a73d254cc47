using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Asks for the account, marketplace and category of a listing and gives them to the group. A father article's
    /// variations that are mapped to no Amazon variation are mapped by the user first; an article without variations takes
    /// the fictional ones the user gives.
    /// </summary>
    public class AmazonListingFirstUserinputFormController : IAmazonListingFirstUserinputFormController
    {
        private readonly AmazonListingFirstUserinputForm _amazonListingFirstUserinputForm;
        private readonly FictionalVariationControllerFactory _fictionalVariationControllerFactory;

        /// <param name="variationThemeManager">Not needed here: the variation controller factory holds it.</param>
        public AmazonListingFirstUserinputFormController(AmazonListingFirstUserinputForm amazonListingFirstUserinputForm,
                                                         FictionalVariationControllerFactory fictionalVariationControllerFactory,
                                                         IVariationThemeManager variationThemeManager)
        {
            _amazonListingFirstUserinputForm = amazonListingFirstUserinputForm;
            _fictionalVariationControllerFactory = fictionalVariationControllerFactory;
        }

        public DialogResult RunFor(IAmazonGroup amazonGroup, IJallaZa artikel)
        {
            IFictionalVariationController fictionalVariationController = _fictionalVariationControllerFactory.CreateWith(
                _amazonListingFirstUserinputForm.FictionalVariationUserControl, artikel, _amazonListingFirstUserinputForm);
            fictionalVariationController.SetAmazonGroup(amazonGroup);
            DialogResult result = _amazonListingFirstUserinputForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                result = _fictionalVariationControllerFactory.MapNotMappedVariationseigenschaften(artikel);
            }
            if (result == DialogResult.OK)
            {
                amazonGroup.UserKey = _amazonListingFirstUserinputForm.SelectedKonto.kUser;
                amazonGroup.SetDataFromjtlPf_amazon_group(_amazonListingFirstUserinputForm.SelectedGroup);
                if (fictionalVariationController.HasActiveView())
                {
                    fictionalVariationController.AddNewMappingsToDatabase();
                    fictionalVariationController.AddUserInputToArtikel();
                }
            }
            return result;
        }
    }
}
