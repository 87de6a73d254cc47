/*
 * Produces one merge command for a Draderio return, made of a target item, its quantity and the
 * items merged into it. All local position keys are turned into Draderio item keys when Create
 * runs.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal class DraderioReturnMergeCommandFactory : IDraderioCommandFactory
{
    private readonly RetourePosKey _retourePosKey;
    private readonly decimal _quantity;
    /// <summary>
    /// The caller's list is stored by reference, so changes made to it before Create show up in the
    /// command.
    /// </summary>
    private readonly List<RetourePosKey> _mergedRetourePosKeys;

    public DraderioReturnMergeCommandFactory(RetourePosKey retourePosKey, decimal quantity, List<RetourePosKey> mergedRetourePosKeys)
    {
        _retourePosKey = retourePosKey;
        _quantity = quantity;
        _mergedRetourePosKeys = mergedRetourePosKeys;
    }

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var retoureKey = new RetoureKey(retoure.kRMRetoure);
        var draderioReturnKey = ReturnService.GetDraderioReturnKey(retoureKey);
        var newRetourePosKey = ReturnService.GetDraderioReturnItemKey(_retourePosKey);

        // Each merged key is looked up separately and keeps the caller's order. An empty list
        // gives an empty merged list.
        var mergedPosKeys = _mergedRetourePosKeys.Select(key => ReturnService.GetDraderioReturnItemKey(key)).ToList();
        
        var command = new DraderioRetoureServiceMergeCommand(draderioReturnKey, newRetourePosKey, _quantity, mergedPosKeys);

        return [command];
    }
}
