/*
 * Turns a dispatchable object plus an event ID into a dispatcher payload.
 */
namespace melveFen.Classes.DispatcherBus.Parsing;


using Microsoft.Extensions.Logging;

using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;
using CYLATRO.Framework.Core.Tools.Reflection;

using cyteVo;

internal interface IDispatchableObjectParser
{
    DispatcherPayload Parse(IDispatchableObjekt obj, int eventId);
}
