namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// Whether the connector to the core can be reached (in no file; written from its implementation, melveFen's
    /// WawiCoreConnectorService).
    /// </summary>
    public interface IWawiCoreConnectorService
    {
        bool IsAvailable { get; }
    }
}
