/*
 * Builds a LagerbestandsdateiGateway from new folder-dialog, filesystem and user-setting gateways
 * on each call, so each instance loads the stored folder afresh.
 */
using melveFen.Classes.plattformen.AmazonListing.Gateways;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal class LagerbestandsdateiGatewayFactory
    {
        public LagerbestandsdateiGateway Create()
        {
            return new LagerbestandsdateiGateway(new ShowDialogOfFolderBrowserDialogCaller(), new FilesystemGateway(), new UserSettingGateway());
        }   
    }
}
