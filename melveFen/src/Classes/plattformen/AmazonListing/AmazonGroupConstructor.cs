using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Builds the group of an article: the account, marketplace and category the user chooses, with the category's
    /// template. Null where the user cancels.
    /// </summary>
    public class AmazonGroupConstructor : IAmazonGroupConstructor
    {
        private readonly IAmazonGroupFactory _amazonGroupFactory;
        private readonly IAmazonListingFirstUserinputFormController _amazonListingFirstUserinputFormController;

        /// <param name="amazonDatabaseGateway">Not needed here: the article comes with the call.</param>
        public AmazonGroupConstructor(IAmazonGroupFactory amazonGroupFactory, IAmazonListingFirstUserinputFormController amazonListingFirstUserinputFormController,
                                      IAmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonGroupFactory = amazonGroupFactory;
            _amazonListingFirstUserinputFormController = amazonListingFirstUserinputFormController;
        }

        public IAmazonGroup Execute(IJallaZa artikel)
        {
            IAmazonGroup amazonGroup = _amazonGroupFactory.Create();
            amazonGroup.SetIntialValues(new InitialAmazonGroupValues { ArtikelKey = artikel.kArtikel, ArtikelNumber = artikel.cArtNr, ArtikelName = artikel.cName });
            if (_amazonListingFirstUserinputFormController.RunFor(amazonGroup, artikel) != DialogResult.OK)
            {
                return null;
            }
            amazonGroup.LoadVorlage();
            return amazonGroup;
        }
    }
}
