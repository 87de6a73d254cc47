/*
 * Produces the command that attaches a label to a return. The constructor captures the local
 * return key, label key, tracking id, shipping method name and creation time. Create maps both
 * keys through the shared return service and packs them with the captured values and the current
 * user id into a single add-label command.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using System;
using System.Collections.Generic;

namespace melveFen.Classes.Retouren.FulfillmentNetwork
{
    public class DraderioReturnAddLabelCommandFactory : IDraderioCommandFactory
    {
        private readonly RetoureKey _retoureKey;
        private readonly RetoureEtikettKey _retoureEtikettKey;
        private readonly string _trackingId;
        private readonly string _shippingMethodName;
        private readonly DateTime _createdAt;

        public DraderioReturnAddLabelCommandFactory(RetoureKey retoureKey, RetoureEtikettKey retoureEtikettKey,string trackingId, string shippingMethodName, DateTime createdAt)
        {
            _retoureKey = retoureKey;
            _retoureEtikettKey = retoureEtikettKey;
            
            _trackingId = trackingId;
            _shippingMethodName = shippingMethodName;
            _createdAt = createdAt;
        }

        public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
        {
              
            var returnService = Draderio.Shared.ReturnService;

            var userId = returnService.GetDraderioUserId();
            
            // Without a user id from the return service no label command can be built, so the
            // caller gets an empty list instead.
            if (userId is null)
            {
                return new List<DraderioRetoureServiceCommand>();
            }

            // Both key lookups run only after the user check passes, so nothing is resolved when
            // the result is empty.
            var draderioReturnKey = returnService.GetDraderioReturnKey(_retoureKey);

            var retoureLabelKey = returnService.GetDraderioReturnLabelKey(_retoureEtikettKey);

            var addedLabel = new DraderioAddRetoureLabelCommand(draderioReturnKey, retoureLabelKey,
                _trackingId, _shippingMethodName, _createdAt, userId);

            // The list holds only the add-label command; the captured tracking id, method name and
            // time pass through unchanged.
            return new List<DraderioRetoureServiceCommand> { addedLabel };
        }
    }
}
