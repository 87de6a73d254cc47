/*
 * Exposes WawiCoreConnector availability through the core-connector update-task contract.
 */
using melveFen.WawiKern;

namespace melveFen.Services;

public class WawiCoreConnectorService : CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks.IWawiCoreConnectorService
{
    public bool IsAvailable => WawiCoreConnector.IsAvailable;
}
