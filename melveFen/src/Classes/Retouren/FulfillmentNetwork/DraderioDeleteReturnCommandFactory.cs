/*
 * Builds the delete command for a return in two steps: AddDeleteCommand looks up the return in the
 * shared return service and stores its key, and Create later reuses that stored key to decide
 * whether to emit a delete command.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts.Commands;
using System.Collections.Generic;
using System.Linq;


namespace melveFen.Classes.Retouren.FulfillmentNetwork
{
    public class DraderioDeleteReturnCommandFactory : IDraderioCommandFactory
    {
        private DraderioReturnKey _draderioReturnKey;


        /// <summary>
        /// Relies on _draderioReturnKey set earlier by AddDeleteCommand; call that first.
        /// </summary>
        public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
        {

            // The return is looked up again by the stored key's RetoureKey. If an entry is found,
            // the result is an empty list; if none is found, the list holds one delete command
            // built from the stored key.
            var draderioReturnInfo = Draderio.Shared.ReturnService.GetDraderioReturnInfo(_draderioReturnKey.RetoureKey);

            if (draderioReturnInfo is not null)
            {
                return new List<DraderioRetoureServiceCommand>();
            }
            return new DraderioRetoureServiceCommand[] {
                new DraderioDeleteRetoureCommand(_draderioReturnKey),
            }.ToList();
        }

        public void AddDeleteCommand(DeleteRetoure command)
        {
            var returnInfo = Draderio.Shared.ReturnService.GetDraderioReturnInfo(command.RetoureId);
                       

            // This key is the factory's only state, so a second call overwrites it and Create uses
            // the most recent one.
            _draderioReturnKey = returnInfo.DraderioReturnKey;
        }
    }
}
