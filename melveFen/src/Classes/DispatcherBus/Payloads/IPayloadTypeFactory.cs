/*
 * Creates one typed payload from a dispatcher payload; T is covariant, so a factory of a derived
 * type can be used where a base type is expected.
 */
namespace melveFen.Classes.DispatcherBus.Payloads;

using CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus;


internal interface IPayloadTypeFactory<out T>
{
    T Create(DispatcherPayload payload);
}
