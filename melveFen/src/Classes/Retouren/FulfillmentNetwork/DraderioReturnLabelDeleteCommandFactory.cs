/*
 * Produces the command that removes one label from a Draderio return, or an empty list when no
 * Draderio user id is available.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

public class DraderioReturnLabelDeleteCommandFactory : IDraderioCommandFactory
{
    private readonly RetoureKey _retoureKey;
    private readonly RetoureEtikettKey _retoureEtikettKey;

    public DraderioReturnLabelDeleteCommandFactory(RetoureKey retoureKey, RetoureEtikettKey retoureEtikettKey)
    {
        _retoureKey = retoureKey;
        _retoureEtikettKey = retoureEtikettKey;
    }

    public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
    {
        var service = ReturnService;
        var draderioUserId = service.GetDraderioUserId();

        // Without a Draderio user id, the caller gets an empty list and no command.
        if (draderioUserId == null)
        {
            return [];
        }

        // The return comes from the key given to the constructor, and the retoure argument is not
        // read here.
        var retourenKey = service.GetDraderioReturnKey(_retoureKey);
        var retourenEtikettKey = service.GetDraderioReturnLabelKey(_retoureEtikettKey);
        // The label key pairs the local label key with the ReturnLabelId that Draderio holds for
        // it.
        var command = new DraderioRemoveRetoureLabelCommand(retourenKey, new DraderioReturnLabelKey(_retoureEtikettKey, retourenEtikettKey.ReturnLabelId));

        return [command];
    }
}
