/*
 * Turns an added return position into commands: one add-position command, followed by an
 * item-update factory's commands when the stored item already has a status or a condition above 1.
 * The constructor keeps the add command, the return key and the new position key. Create resolves
 * the keys, reads the stored item either as fulfiller or not, and assembles the list.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Keys;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Retouren.Contracts.Commands;
using System.Collections.Generic;

namespace melveFen.Classes.Retouren.FulfillmentNetwork
{
    public class DraderioReturnAddPositionCommandFactory : IDraderioCommandFactory
    {
        private readonly AddRetourePosition _command;
        private readonly RetoureKey _retoureKey;
        /// <summary>
        /// This key is public so callers can read the position this factory was built for; Anzahl
        /// likewise exposes the command's quantity.
        /// </summary>
        public readonly RetourePosKey NewPositionId;


        public DraderioReturnAddPositionCommandFactory(AddRetourePosition command, RetoureKey retoureKey,
                                                  RetourePosKey newPositionId)
        {
            _command = command;
            _retoureKey = retoureKey;
            NewPositionId = newPositionId;
        }


        public decimal Anzahl => _command.Anzahl;

        public List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions)
        {
            var returnService = Draderio.Shared.ReturnService;

            var draderioKey = returnService.GetDraderioReturnKey(_retoureKey);

            var draderioItemKey = returnService.GetDraderioReturnItemKey(NewPositionId);

            // CreationOptions.AsFulfiller selects which read is used; both reads take the position
            // key held inside the resolved item key.
            var createdItem = creationOptions.AsFulfiller
                ? Draderio.Shared.ReturnService.FulfillerGetReturnItem(draderioItemKey.RetourePosKey)
                : Draderio.Shared.ReturnService.GetReturnItem(draderioItemKey.RetourePosKey);

            // The reason type is resolved before the null check, so it is looked up even when no
            // command results.
            var receiveReasonType = CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Draderio.Shared.ReturnService.GetReturnReasonType(_command.RueckganeGrundId);

            
            
            if (createdItem is null)
            {
                return new List<DraderioRetoureServiceCommand>();
            }


            var commands = new List<DraderioRetoureServiceCommand>();


            // A missing reason type is passed as 0. Quantity, comment and item ids come from the
            // stored item, not from _command.
            commands.Add(new DraderioAddRetourePosCommand(draderioKey, draderioItemKey, createdItem.Jfsku,
                createdItem.OutboundId, createdItem.OutboundItemId, createdItem.Anzahl,
                createdItem.GrundKommentar,
                receiveReasonType.HasValue ? (int)receiveReasonType.Value : 0, createdItem.LieferscheinPosKey));

            // For example, status Keiner with kZustand 3 adds only the condition update, another
            // status with kZustand 1 adds only the status update, and both together add both in
            // that order.
            if (createdItem.Status != StatusTyp.Keiner || createdItem.ZustandKey.kZustand > 1)
            {
                var updateFactory = new DraderioReturnItemUpdateCommandFactory(createdItem.DraderioReturnItemKey);

                if (createdItem.Status != StatusTyp.Keiner)
                {
                    updateFactory.AddUpdateCommand(createdItem.Status);
                }

                if (createdItem.ZustandKey.kZustand > 1)
                {
                    updateFactory.AddUpdateCommand(new ChangeArtikelZustand(_retoureKey,createdItem.DraderioReturnItemKey.RetourePosKey, createdItem.ZustandKey));
                }
                // The update commands are appended after the add command, so the add always comes
                // first in the list.
                commands.AddRange(updateFactory.Create(retoure, creationOptions));
            }

            return commands;
        }
    }
}
