using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds
{
    /// <summary>
    /// The dialog of the FBA inbounds: true when it changed something, so that the caller reloads.
    /// </summary>
    public interface IFbaInboundUiService
    {
        /// <summary>A new FBA transfer.</summary>
        Task<bool> ShowDialogAsync();

        /// <summary>The FBA inbound of the given transfer.</summary>
        Task<bool> ShowDialogAsync(UmlagerungKey umlagerungKey);
    }
}
