using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Edits the group of a listing: the fields mapped to the article's properties, the SKU, name and description and the
    /// images come from the article, then, with the GUI, the basis form shows every field of the template for the user
    /// to complete. Cancelling the form cancels the listing.
    /// </summary>
    public class AmazonListingEditor : IAmazonListingEditor
    {
        private readonly IAmazonSkuNameAndDescriptionSetter _amazonSkuNameAndDescriptionSetter;
        private readonly IAmazonImageSetter _amazonImageSetter;
        private readonly IAmazonItemWertSetter _amazonItemWertSetter;

        public AmazonListingEditor(IAmazonSkuNameAndDescriptionSetter amazonSkuNameAndDescriptionSetter, IAmazonImageSetter amazonImageSetter,
                                   IAmazonItemWertSetter amazonItemWertSetter)
        {
            _amazonSkuNameAndDescriptionSetter = amazonSkuNameAndDescriptionSetter;
            _amazonImageSetter = amazonImageSetter;
            _amazonItemWertSetter = amazonItemWertSetter;
        }

        public AmazonListingEditorReturnValues EditAmazonGroup(IAmazonGroup amazonGroup, IJallaZa artikel, bool executeWithGui)
        {
            foreach (System.Data.DataRow row in amazonGroup.Vorlage.Rows)
            {
                AmazonItem item = amazonGroup.GetItemWithId(System.Convert.ToString(row[nameof(AmazonItem.Id)]));
                if (item != null)
                {
                    _amazonItemWertSetter.SetWert(item, amazonGroup);
                }
            }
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
