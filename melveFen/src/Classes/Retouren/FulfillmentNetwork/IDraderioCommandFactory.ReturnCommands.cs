/*
 * Declares a single factory method that maps a cylatroRmretoure and its CreationOptions to a list
 * of DraderioRetoureServiceCommand objects for the fulfillment network.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return;
using CYLATRO.Wawi.FulfillmentNetwork.Core.Contracts.Shared.Return.Commands;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Tools;

namespace melveFen.Classes.Retouren.FulfillmentNetwork;

internal interface IDraderioCommandFactory
{
    List<DraderioRetoureServiceCommand> Create(cylatroRmretoure retoure, CreationOptions creationOptions);
}
