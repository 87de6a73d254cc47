using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// The FBA inbound dialogs: a new FBA transfer in the transfer editor; a transfer's inbound (its shipment plan and last
    /// status), which changes nothing, so the caller need not reload.
    /// </summary>
    public class FbaInboundUiService : IFbaInboundUiService
    {
        /// <summary>
        /// A new FBA transfer: the first commit's transfer editor, which for a target FBA warehouse asks Amazon for the
        /// shipment plan; true when the transfer was saved.
        /// </summary>
        public Task<bool> ShowDialogAsync()
        {
            using (var umlagerungEditorController = new melveFen.Forms.Umlagerung.Controller.UmlagerungEditorController())
            {
                return Task.FromResult(umlagerungEditorController.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            }
        }

        public Task<bool> ShowDialogAsync(UmlagerungKey umlagerungKey)
        {
            FbaInboundData inbound = this.GetDependencyResolver().GetInstance<IFbaInboundService>().FindInboundDataByUmlagerungKey(umlagerungKey);
            if (inbound != null)
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage($"FBA-Inbound {inbound.PlanId}: {inbound.Status}");
            }

            return Task.FromResult(false);
        }
    }
}
