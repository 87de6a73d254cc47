/*
 * Builds a LagerbestandsdateiDirectoryConfigurator from a new user-setting gateway and a new
 * folder-browser dialog caller on each call.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal class LagerbestandsdateiDirectoryConfiguratorFactory
    {
        public LagerbestandsdateiDirectoryConfigurator Create()
        {
            return new LagerbestandsdateiDirectoryConfigurator(new UserSettingGateway(), new ShowDialogOfFolderBrowserDialogCaller());
        }
    }
}
