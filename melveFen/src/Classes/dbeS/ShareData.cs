/*
 * Holds a request type, an event id, an optional custom object, a response type and a progress
 * state in public fields.
 */
namespace melveFen.Classes.dbeS;

public class ShareData
{
    public RequestType eRequest;
    public ResponseType eResponse;
    public int nEventID;

    public object oCustom;
    public ProgressState oProgress;

    public ShareData(RequestType eRequest, int nEventID, object oCustom = null)
    {
        this.eRequest = eRequest;
        this.nEventID = nEventID;
        this.oCustom = oCustom;
        // Each instance gets its own ProgressState built from zeros and null, while eResponse
        // keeps its default value.
        oProgress = new ProgressState(0, 0, 0, 0, 0, null);
    }
}
