using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using prireTec.classes.Models.Shipping;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CylatroShippingService
{
    /// <summary>
    /// Buys the package's Prime label through the Amazon label connector without its price warning, which the user has already
    /// answered (the shipping window's package messages).
    /// </summary>
    public class PurchasePrimeShippingLabelCommand : IPurchasePrimeShippingLabelCommand
    {
        public void Execute(int kVersand)
        {
            var pakete = cylatroVersandList.FindByVersand(kVersand).Cast<IShippingVersandPaket>().ToList();
            new AmazonSfpConnector().CreateAndPrintLabel(pakete, false);
        }
    }
}
