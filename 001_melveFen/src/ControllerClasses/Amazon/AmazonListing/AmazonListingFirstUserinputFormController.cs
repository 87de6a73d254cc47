using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Asks for the account, marketplace and category of a listing and gives them to the group.
    /// </summary>
    public class AmazonListingFirstUserinputFormController : IAmazonListingFirstUserinputFormController
    {
        private readonly AmazonListingFirstUserinputForm _amazonListingFirstUserinputForm;

        public AmazonListingFirstUserinputFormController(AmazonListingFirstUserinputForm amazonListingFirstUserinputForm)
        {
            _amazonListingFirstUserinputForm = amazonListingFirstUserinputForm;
        }

        public DialogResult RunFor(IAmazonGroup amazonGroup, IJallaZa artikel)
        {
            DialogResult result = _amazonListingFirstUserinputForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                amazonGroup.UserKey = _amazonListingFirstUserinputForm.SelectedKonto.kUser;
                amazonGroup.SetDataFromjtlPf_amazon_group(_amazonListingFirstUserinputForm.SelectedGroup);
            }
            return result;
        }
    }
}
