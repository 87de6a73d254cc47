using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.ShippingCloud.Core.Contracts;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using melveFen.Classes.CylatroShippingService.Printing;
using melveFen.Classes.CylatroShippingService.Printing.Configuration;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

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
            var versand = cylatroVersandList.FindByVersand(kVersand).First();
            var printer = new CylatroShippingDocumentPrinter(new ShippingLabelPrinterConfigProvider(this.GetDependencyResolver().GetInstance<IShippingDruckEinstellungenRepository>()));
            foreach (var document in cylatroShippingdocumentList.FindByKVersand(kVersand).Where(document => documentType == null || (int)document.DocumentType == (int)documentType))
            {
                printer.PrintDocument(document.DocumentType, document.bData, versand.kVersandArt, versand.Auftrag.cAuftragsNr, kVersand);
            }
        }
    }
}
