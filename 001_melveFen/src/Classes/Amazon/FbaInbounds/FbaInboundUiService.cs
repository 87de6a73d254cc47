using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.FbaInbounds;
using CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.FbaInbounds;

namespace melveFen.Classes.Amazon.FbaInbounds
{
    /// <summary>
    /// The FBA inbound dialog: shows a transfer's inbound (its shipment plan and last status). It changes nothing, so the
    /// caller need not reload.
    /// </summary>
    public class FbaInboundUiService : IFbaInboundUiService
    {
        public Task<bool> ShowDialogAsync()
        {
            // stand-in: announcing a new FBA transfer creates its shipment plan at Amazon's inbound service, which is not reached.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Amazons FBA-Inbound-Dienst ist nicht erreichbar.");
            return Task.FromResult(false);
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
