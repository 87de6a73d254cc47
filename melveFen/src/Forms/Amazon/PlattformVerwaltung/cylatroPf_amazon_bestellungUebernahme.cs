using melveFen.Classes.Amazon.AmazonBusiness;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    /// <summary>
    /// The old orders list's take-over of one Amazon order (AmazonBestellungen): it runs the order take-over
    /// (AmazonBusinessService.ErstelleBestellung) and gives the codes the list tells the user: 0 taken over, 1 taken over
    /// before, 2 not saved, 3 pending, 4 cancelled.
    /// </summary>
    public static class cylatroPf_amazon_bestellungUebernahme
    {
        public static int erstelleBestellung(this cylatroPf_amazon_bestellung oBestellung)
        {
            switch (new AmazonBusinessService().ErstelleBestellung(oBestellung).Result)
            {
                case AmazonBestelluebernahmeResult.Bestelluebernahme_Erfolgreich:
                    return 0;
                case AmazonBestelluebernahmeResult.TransferredToCylatro:
                    return 1;
                case AmazonBestelluebernahmeResult.PendingOrder:
                    return 3;
                case AmazonBestelluebernahmeResult.CanceledOrder:
                    return 4;
                default:
                    return 2;
            }
        }
    }
}
