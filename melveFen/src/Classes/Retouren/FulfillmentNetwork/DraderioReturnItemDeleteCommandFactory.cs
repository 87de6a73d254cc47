/*
 * Produces the single command that removes one item from a Draderio return.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

public class DraderioReturnItemDeleteCommandFactory : IDraderioCommandFactory
{
    /// <summary>
    /// The Draderio item key is looked up once, here, from the local position key, so Create only
    /// needs to look up the return key.
    /// </summary>
    public DraderioReturnItemDeleteCommandFactory(RetourePosKey retourePosKey)
    {
        DraderioReturnItemKey = ReturnService.GetDraderioReturnItemKey(retourePosKey);
    }

    public DraderioReturnItemKey DraderioReturnItemKey { get; set; }

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        // The return key comes from the retoure passed to Create, not from the position, so the
        // caller has to pass the return that owns the item.
        var returnKey = new RetoureKey(retoure.kRMRetoure);
        var draderioReturnKey = ReturnService.GetDraderioReturnKey(returnKey);
        var command = new DraderioDeleteRetourePosCommand(draderioReturnKey, DraderioReturnItemKey);

        return [command];
    }
}
