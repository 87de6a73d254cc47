using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Fulfiller
{
    /// <summary>
    /// The delivery notes of the fulfillment network's orders, as the shipping window deletes them: such a note is deleted
    /// only through the network's side, never by the window's own cleanup.
    /// </summary>
    public interface IDraderioFulfillerDeliveryUiService
    {
        /// <summary>Whether the note belongs to an order of the fulfillment network.</summary>
        bool IsDraderioLieferschein(LieferscheinKey key);

        /// <summary>Whether the network's note may be deleted.</summary>
        bool IsDeleteable(LieferscheinKey key);

        /// <summary>The notes among those given that belong to orders of the fulfillment network.</summary>
        IReadOnlyList<LieferscheinKey> GetCylatroDraderioRelevantKeys(IReadOnlyList<LieferscheinKey> keys);

        /// <summary>Deletes the network's notes with their fulfilment orders.</summary>
        Task DeleteLieferscheine(IReadOnlyList<LieferscheinKey> keys);
    }
}
