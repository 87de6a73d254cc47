/*
 * Shows the shipper account management form as a modal dialog and disposes of it once the dialog
 * closes.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;
using melveFen.Forms.Firma;
using prireTec.classes.Models.Land;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement
{
    /// <summary>
    /// Opens the management of the shipper accounts (036's CYLATRO_Shipping_Benutzerkontenverwaltung).
    /// </summary>
    public class ShipperAccountManagementController
    {
        public void ShowDialog(ShipperAccountRepository shipperAccountRepository, CompanySelector companySelector, CountryRepository countryRepository)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it after the dialog returns.
            using (var form = new ShipperAccountManagementForm(shipperAccountRepository))
            {
                form.ShowDialog();
            }
        }
    }
}
