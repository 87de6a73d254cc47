/*
 * Produces one split command that moves part of a return item's quantity into a new item in
 * Draderio. The constructor only stores local keys and quantities. Create turns both position keys
 * into Draderio item keys.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal class DraderioReturnSplitCommandFactory : IDraderioCommandFactory
{
    /// <summary>
    /// The quantity that stays on the original item, passed on as given next to Quantity.
    /// </summary>
    private readonly decimal _remainingQuantity;

    public RetourePosKey PosKey { get; }
    public RetourePosKey NewRetourePosKey { get; }

    public decimal Quantity { get; }

    public DraderioReturnSplitCommandFactory(RetourePosKey retourePosKey, RetourePosKey newRetourePosKey, decimal quantity, decimal remainingQuantity)
    {
        PosKey = retourePosKey;
        NewRetourePosKey = newRetourePosKey;
        Quantity = quantity;
        _remainingQuantity = remainingQuantity;
    }

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var retoureKey = new RetoureKey(retoure.kRMRetoure);
        var draderioReturnKey = ReturnService.GetDraderioReturnKey(retoureKey);
        // Both item keys are looked up when Create runs, not at construction.
        var draderioReturnItemKey = ReturnService.GetDraderioReturnItemKey(PosKey);
        var draderioNewReturnItemKey = ReturnService.GetDraderioReturnItemKey(NewRetourePosKey);

        var splitCommand = new DraderioRetoureServiceSplitCommand(draderioReturnKey, draderioReturnItemKey, draderioNewReturnItemKey, Quantity, _remainingQuantity);

        return [splitCommand];
    }
}
