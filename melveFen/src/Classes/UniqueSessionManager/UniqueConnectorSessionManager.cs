/*
 * Session manager that uses the fixed context key "ConnectorAbgleich".
 */
namespace melveFen.Classes.UniqueSessionManager
{
    internal sealed class UniqueConnectorSessionManager : UniqueSessionManager
    {
        protected override string Context => "ConnectorAbgleich";
    }
}
