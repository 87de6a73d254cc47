using CYLATRO.Wawi.Delivery.Contracts.Domain;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;

namespace CYLATRO.Wawi.Delivery.Contracts.ApplicationServices;

/// <summary>
/// Application UI service to show delivery dialogs.
/// </summary>
public interface IDeliveryUiService
{
    /// <summary>
    /// Show the complete order creation dialog for a collection of order ids.
    /// </summary>
    /// <param name="auftragIds">Collection of sales order to include in the new order.</param>
    /// <param name="warenlagerId">the default warehouse id</param>
    /// <param name="serializationContext">The context which is being used to serialize/deserialize the delivery dialog settings</param>
    /// <param name="picklisteProAuftrag">Determines if a separate pick list should be created for each order, instead of creating a single picklist for all orders</param>
    Task ShowAuftragAuslieferDialogAsync(
        IReadOnlyCollection<int> auftragIds,
        int warenlagerId,
        AuslieferungContextSerializationContext serializationContext,
        bool picklisteProAuftrag = false);

    /// <summary>
    /// Shows the delivery dialog for a list of sales orders.
    /// </summary>
    /// <param name="auftraege">The sales orders to show the delivery dialog for.</param>
    /// <param name="warenlagerId">The id of the warehouse to deliver from.</param>
    /// <param name="picklisteProAuftrag">Determines if a separate pick list should be created for each order, instead of creating a single picklist for all orders.</param>
    Task AusliefernWithDialogAsync(IList<Auftrag> auftraege, int warenlagerId, bool picklisteProAuftrag);
}
