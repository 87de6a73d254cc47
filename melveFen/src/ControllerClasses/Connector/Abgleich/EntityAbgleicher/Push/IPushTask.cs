/*
 * Configures a push step through setters for the connector, the model getter, and the sync info
 * together with its sync context.
 */
using melveFen.ControllerClasses.Connector.Core.Model;

namespace melveFen.ControllerClasses.Connector.Abgleich.EntityAbgleicher.Push
{
    
    public interface IPushTask
    {
        void SetConnector(Connector connector);
        void SetModelGetter(ControllerClasses.Connector.Abgleich.Funktionen.ConnectorPushModelGetter modelGetter);
        void SetAbgleichInfo(AbgleichInfo abgleichInfo, AbgleichSyncContext abgleichSyncContext);
    }
}
