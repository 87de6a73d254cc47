using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>
    /// Buys the package's seller-fulfilled Prime label through the Amazon label connector without the price warning
    /// (the user confirmed the price), as the sales window's label actions create labels.
    /// </summary>
    public class PurchasePrimeShippingLabelCommand : IPurchasePrimeShippingLabelCommand
    {
        public void Execute(int kVersand)
        {
            var pakete = cylatroVersandList.FindByVersand(kVersand).Cast<IShippingVersandPaket>().ToList();
            if (pakete.Count == 0)
            {
                return;
            }

            new AmazonSfpConnector().CreateAndPrintLabel(pakete, false);
        }
    }
}
