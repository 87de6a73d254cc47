/*
 * Decides from the account's VCS mode whether an Amazon order's invoice is locked. Cs never locks
 * and ClsLite always locks. Auto locks when the order is flagged as an Amazon invoice, carries
 * item tax, or ships to a country in the account's VCS country list. Any other mode falls through
 * to not locked.
 */
using CYLATRO.Data.Contracts.TransferObjects.Verkaufskanaele;
using CYLATRO.Database;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Classes.Amazon.Buchungsdaten.AmazonModusService
{
    public class AmazonModusService
    {
        private readonly miroDex _konto;

        private readonly IDatabaseConnection _connection;

        public AmazonModusService(miroDex konto, IDatabaseConnection connection)
        {
            _konto = konto;
            _connection = connection;
        }

        public bool LockInvoice(cylatroPf_amazon_bestellung amazonBestellung)
        {
            if (_konto.VcsModus == VcsModus.Cs)
                return false;

            if (_konto.VcsModus == VcsModus.ClsLite)
                return true;

            if (_konto.VcsModus == VcsModus.Auto)
                return CheckInvoiceLockAutomatic(amazonBestellung);

            return false;
        }

        private bool CheckInvoiceLockAutomatic(cylatroPf_amazon_bestellung amazonBestellung)
        {
            if(IsFlaggedAsAmazonInvoice(amazonBestellung))
                return true;

            // Grouping by ship country only removes duplicates; one position shipping to a listed
            // country is enough to lock the whole order.
            return amazonBestellung.Positionen
                .GroupBy(item => item.cShipCountry)
                .Any(position => _konto.VcsLänder.Contains(position.Key));
        }

        private static bool IsFlaggedAsAmazonInvoice(cylatroPf_amazon_bestellung amazonBestellung)
        {
            // Any positive item tax counts as flagged even when nIsAmazonInvoice is false.
            if (amazonBestellung.nIsAmazonInvoice 
                || amazonBestellung.Positionen.Any(item => item.fItemTax > 0))
                return true;

            return false;
        }

        public bool CanProcessVcsLite => _konto.VcsModus == VcsModus.ClsLite;

        public bool CanProcessVcs => _konto.VcsModus == VcsModus.Auto;
    }
}
