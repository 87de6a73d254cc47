using System.Linq;
using CYLATRO.ShippingCloud.Core.Contracts;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>The labels of packages whose shipping method goes through a shipping cloud account (interface CLOUD).</summary>
    public class ShippingCloudLabelsConnector
    {
        /// <summary>
        /// Prints the package's stored documents again (every one where no type is given, else those of the type) on the printers
        /// set up for its shipping method's carrier.
        /// </summary>
        public void RePrintPackageLabel(int kVersand, ShippingCloudDocumentType? documentType)
        {
            CylatroShippingConnector.DruckeDokumente(cylatroVersandList.FindByVersand(kVersand).First(), type => documentType == null || (int)type == (int)documentType);
        }
    }
}
