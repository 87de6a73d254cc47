using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Edits the group of a listing: the SKU, name and description come from the article, then, with the GUI, the
    /// basis form shows every field of the template for the user to complete. Cancelling the form cancels the listing.
    /// </summary>
    public class AmazonListingEditor : IAmazonListingEditor
    {
        private readonly IAmazonSkuNameAndDescriptionSetter _amazonSkuNameAndDescriptionSetter;

        public AmazonListingEditor(IAmazonSkuNameAndDescriptionSetter amazonSkuNameAndDescriptionSetter)
        {
            _amazonSkuNameAndDescriptionSetter = amazonSkuNameAndDescriptionSetter;
        }

        public AmazonListingEditorReturnValues EditAmazonGroup(IAmazonGroup amazonGroup, IJallaZa artikel, bool executeWithGui)
        {
            _amazonSkuNameAndDescriptionSetter.SetValuesFor(amazonGroup);
            var returnValues = new AmazonListingEditorReturnValues { BasisFormDialogResult = DialogResult.OK };
            if (executeWithGui)
            {
                using (var basisForm = new AmazonListingBasisForm(amazonGroup))
                {
                    returnValues.BasisFormDialogResult = basisForm.ShowDialog();
                }
            }
            returnValues.CancelVorgang = returnValues.BasisFormDialogResult != DialogResult.OK;
            return returnValues;
        }
    }
}
