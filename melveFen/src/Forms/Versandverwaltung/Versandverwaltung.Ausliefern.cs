using System.Collections.Generic;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Delivery.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Contracts.Domain;

namespace melveFen.Forms.Versandverwaltung;

public partial class Versandverwaltung
{
    /// <summary>
    /// Delivers the orders interactively: the delivery's dialog (<see cref="IDeliveryUiService" />) for the orders, from the
    /// warehouse (0: none chosen), its settings stored under the context, with a pick list of its own for each order where
    /// asked; returns when the dialog is done, so the callers refresh their lists after it. No orders, no dialog. Every
    /// caller names the context.
    /// </summary>
    public static void AuftragAusliefernInteractive(
        IReadOnlyCollection<int> auftragIds,
        int warenlagerId = 0,
        AuslieferungContextSerializationContext serializationContext = AuslieferungContextSerializationContext.AuftragAllgemein,
        bool picklisteProAuftrag = false)
    {
        if (auftragIds.Count == 0)
        {
            return;
        }

        DiContainer.Instance.GetInstance<IDeliveryUiService>()
            .ShowAuftragAuslieferDialogAsync(auftragIds, warenlagerId, serializationContext, picklisteProAuftrag)
            .GetAwaiter()
            .GetResult();
    }
}
