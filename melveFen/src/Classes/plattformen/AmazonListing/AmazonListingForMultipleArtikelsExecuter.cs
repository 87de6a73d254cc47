/*
 * Lists a batch of articles into the same account, marketplace and category, which the user
 * chooses once for the first article in the list. For every article it builds a fresh group from
 * the stored group of that choice and copies the chosen user key onto it. It then hands that group
 * to a new single-article executer, which carries out the rest of the listing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.Amazon.Resources;
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Lists several articles in one category: the user chooses account, marketplace and category once, for the first
    /// article, and each article is then listed by its own single-article executer with a group of that choice.
    /// </summary>
    public class AmazonListingForMultipleArtikelsExecuter
    {
        /// <summary>
        /// This is asked only once, with the first article, for the user to pick account,
        /// marketplace and category.
        /// </summary>
        private readonly IAmazonGroupConstructor _amazonGroupConstructor;
        /// <summary>
        /// Create is called once per article, so each article gets its own executer instance.
        /// </summary>
        private readonly IAmazonListingExecuterFactory _amazonListingExecuterFactory;
        private readonly IAmazonGroupFactory _amazonGroupFactory;
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonGroupGateway _amazonGroupGateway = new AmazonGroupGateway();
        private readonly IStaticCylatroMessageBoxCaller _cylatroMessageBoxCaller = new StaticCylatroMessageBoxCaller();

        public AmazonListingForMultipleArtikelsExecuter(IAmazonGroupConstructor amazonGroupConstructor,
                                                       IAmazonListingExecuterFactory amazonListingExecuterFactory,
                                                       IAmazonGroupFactory amazonGroupFactory,
                                                       IAmazonDatabaseGateway amazonDatabaseGateway)
        {
            _amazonGroupConstructor = amazonGroupConstructor;
            _amazonListingExecuterFactory = amazonListingExecuterFactory;
            _amazonGroupFactory = amazonGroupFactory;
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        public void Execute(List<int> kArtikelList)
        {
            // An empty list returns before the account check, so no message box is shown.
            if (kArtikelList.Count == 0)
            {
                return;
            }
            if (_amazonDatabaseGateway.HasNoAmazonAccount())
            {
                _cylatroMessageBoxCaller.Show(AmazonCoreResources.AmazonArtikelImport_AmazonArtikelImport_Sie_haben_kein_aktives_Amazonkonto_in_den_Kontoeinstellungen_angelegt__Bitte_richten_Sie_ein_Amazonkonto_in_CYLATRO_Wawi_ein_,
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The choice is made with the first article only, and it then stands for the whole
            // list.
            IAmazonGroup auswahl = _amazonGroupConstructor.Execute(_amazonDatabaseGateway.GetArtikel(kArtikelList[0]));
            // A null result means nothing was selected, and no article is listed.
            if (auswahl == null)
            {
                return;
            }
            foreach (int kArtikel in kArtikelList)
            {
                // Each article gets a new group loaded from the stored group of the chosen key.
                // Values the executer writes into one article's group therefore do not reach the
                // next article.
                IAmazonGroup amazonGroup = _amazonGroupFactory.Create();
                amazonGroup.SetDataFromjtlPf_amazon_group(_amazonGroupGateway.GetGroupByKey(auswahl.GroupKey));
                // The user key comes from the selection and is set after the stored group data has
                // been loaded.
                amazonGroup.UserKey = auswahl.UserKey;
                // The executer's return value is not checked, so a cancelled article does not stop
                // the remaining ones.
                _amazonListingExecuterFactory.Create().ExecuteWithPredefinedAmazonGroup(kArtikel, amazonGroup);
            }
        }
    }
}
