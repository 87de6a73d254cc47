using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Edits the group of a listing: the SKU, name and description and the images come from the article, then, with the GUI, the
    /// basis form shows every field of the template for the user to complete. Cancelling the form cancels the listing.
    /// </summary>
    public class AmazonListingEditor : IAmazonListingEditor
    {
        private readonly IAmazonSkuNameAndDescriptionSetter _amazonSkuNameAndDescriptionSetter;
        private readonly IAmazonImageSetter _amazonImageSetter;

        /// <summary>
        /// The images come from the article's Amazon images (tArtikelbildPlattform).
        /// </summary>
        public AmazonListingEditor(IAmazonSkuNameAndDescriptionSetter amazonSkuNameAndDescriptionSetter)
            : this(amazonSkuNameAndDescriptionSetter, new AmazonImageSetter(new Gateways.ArtikelbildPlattformGateway()))
        {
        }

        public AmazonListingEditor(IAmazonSkuNameAndDescriptionSetter amazonSkuNameAndDescriptionSetter, IAmazonImageSetter amazonImageSetter)
        {
            _amazonSkuNameAndDescriptionSetter = amazonSkuNameAndDescriptionSetter;
            _amazonImageSetter = amazonImageSetter;
        }

        public AmazonListingEditorReturnValues EditAmazonGroup(IAmazonGroup amazonGroup, IJallaZa artikel, bool executeWithGui)
        {
            _amazonSkuNameAndDescriptionSetter.SetValuesFor(amazonGroup);
            _amazonImageSetter.SetImages(amazonGroup);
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
