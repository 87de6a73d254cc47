/*
 * Opens the eBay return-options dialog during the update, but only when metadata for site id 77
 * exists, the same site whose metadata EbayGetSiteMetaGer requests at this start version.
 */
using melveFen.Classes.Ebay.Helper;
using privaNix;
using prireTec.cylatroVersionHandling;
using lormeDor;
using System.Windows.Forms;
using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    [UsedImplicitly]
    internal class EbayReturnSettingsDialog : IUpdateTaskGui
    {
        public int Sort => 2;

        public void Run()
        {
            if (EbayMetadataHelper.ExistMetadata(77))
            {
                ControllerClasses.Ebay.EbayRueckgabeOptionenDialogController.Run();
            }
        }

        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.9.9960");
    }
}
