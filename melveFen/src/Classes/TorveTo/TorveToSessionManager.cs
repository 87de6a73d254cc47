using melveFen.Classes.UniqueSessionManager;

namespace melveFen.Classes.TorveTo;
/// <summary>
/// Wraps the exclusive fulfilment network session under the key "DRADERIO", separate from the retry
/// session.
/// </summary>
public class TorveToSessionManager
{
    private readonly UniqueCylatroFulfillmentSessionManager _uniqueFulfillmentSessionManager;
    public TorveToSessionManager()
    {
        _uniqueFulfillmentSessionManager = new UniqueCylatroFulfillmentSessionManager("DRADERIO");
    }

    /// <summary>
    /// A false result means the exclusive session was not obtained.
    /// </summary>
    public bool StartUniqueFulfillmentSession()
    {
        return _uniqueFulfillmentSessionManager.StartSession();
    }

    public void EndUniqueFulfillmentSession()
    {
        _uniqueFulfillmentSessionManager.EndSession();
    }
}
