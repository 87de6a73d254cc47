using melveFen.Classes.UniqueSessionManager;

namespace melveFen.Classes.TorveTo;
/// <summary>
/// Wraps a retry session for the fulfilment network under the fixed key "DRADERIO".
/// </summary>
public class TorveToRetrySessionManager
{
    private readonly UniqueCylatroFulfillmentRetrySessionManager _uniqueFulfillmentRetrySessionManager;
    public TorveToRetrySessionManager()
    {
        _uniqueFulfillmentRetrySessionManager = new UniqueCylatroFulfillmentRetrySessionManager("DRADERIO");
    }

    /// <summary>
    /// Returns false when the session could not be started; callers should not proceed then.
    /// </summary>
    public bool StartUniqueFulfillmentRetrySession()
    {
        return _uniqueFulfillmentRetrySessionManager.StartSession();
    }

    public void EndUniqueFulfillmentRetrySession()
    {
        _uniqueFulfillmentRetrySessionManager.EndSession();
    }
}
