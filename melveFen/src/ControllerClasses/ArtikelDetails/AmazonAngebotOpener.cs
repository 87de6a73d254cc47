/*
 * Resolves the offer-details dialog service from the view model's own resolver, opens a fresh
 * database connection, and shows the dialog for the view model's platform key, SKU and user key,
 * returning the dialog's result.
 */
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Angebotsdetails;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;
using System.Threading.Tasks;

namespace melveFen.ControllerClasses.ArtikelDetails;
public static class AmazonAngebotOpener
{
    /// <summary>Öffnet den Amazon-Angebotsdialog mit einer eigenen Datenbankverbindung.</summary>
    public static async Task<bool> OpenWithDatabaseAccessAsync(IAmazonPreisVm amazonPreisVm)
    {
        var serviceAngebotsdetails = amazonPreisVm.GetDependencyResolver().GetInstance<IAngebotsdetailsUiService>();

        using DatabaseConnection dbconnCtx = new DatabaseConnection();
        // The connection is disposed only after the awaited dialog finishes; ConfigureAwait(true)
        // resumes on the captured context.
        return await serviceAngebotsdetails.ShowDialogAsync(new AngebotsdetailsParameter
        {
            PlattformId = amazonPreisVm.PlattformKey,
            SellerSku = amazonPreisVm.Sku,
            UserId = amazonPreisVm.UserKey
        }, dbconnCtx).ConfigureAwait(true);
    }
}
