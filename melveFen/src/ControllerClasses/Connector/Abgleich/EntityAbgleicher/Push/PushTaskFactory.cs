/*
 * Creates a push task of type T through its parameterless constructor, gives it the connector,
 * model getter and sync info, and sends its warnings to the sync context's log before returning
 * it.
 */
using CYLATRO.Connector.Model.Synchronization;
using melveFen.ControllerClasses.Connector.Core.Model;
using melveFen.ControllerClasses.Connector.Abgleich.Funktionen;

namespace melveFen.ControllerClasses.Connector.Abgleich.EntityAbgleicher.Push;

public static class PushTaskFactory
{
    public static T GetPushTask<T>(Connector connector, ConnectorPushModelGetter getter,
        AbgleichInfo abgleichInfo, AbgleichSyncContext syncContext)
        where T : EntitySyncTask, IPushTask, new()
    {
        var pushTask = new T();
        pushTask.SetConnector(connector);
        pushTask.SetModelGetter(getter);
        pushTask.SetAbgleichInfo(abgleichInfo, syncContext);
        // The handler captures syncContext, so warnings raised after this method returns still
        // reach that context's log.
        pushTask.WarningEvent += (sender, warning) => syncContext.LogWarning(warning);
        return pushTask;
    }
}
