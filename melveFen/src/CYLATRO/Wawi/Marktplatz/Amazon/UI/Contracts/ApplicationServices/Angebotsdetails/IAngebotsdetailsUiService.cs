using System.Threading.Tasks;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Angebotsdetails
{
    /// <summary>
    /// The details dialog of an Amazon offer: true when it changed something, so that the caller reloads.
    /// </summary>
    public interface IAngebotsdetailsUiService
    {
        Task<bool> ShowDialogAsync(AngebotsdetailsParameter parameter, IDatabaseConnection connection);
    }
}
