// Stand-in: the management of the shipper accounts; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Forms.Firma;
using prireTec.classes.Models.Land;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement
{
    public class ShipperAccountManagementController
    {
        public void ShowDialog(ShipperAccountRepository shipperAccountRepository, CompanySelector companySelector, CountryRepository countryRepository)
        {
            using (var form = new Form { Text = nameof(ShipperAccountManagementController) })
            {
                form.ShowDialog();
            }
        }
    }
}
