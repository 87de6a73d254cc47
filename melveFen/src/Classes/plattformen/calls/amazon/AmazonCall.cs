using System.Xml.XPath;
using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.amazon;

/// <summary>
/// A call of the Amazon sync for one Amazon account (<see cref="oUser"/>), sent to the Amazon
/// service whose address the settings give (<see cref="Amazon.AmazonCalls"/>).
/// </summary>
public abstract class AmazonCall : Call
{
    /// <summary>
    /// A call without a debug session and with the default options; its caller sets the address and the account.
    /// </summary>
    protected AmazonCall()
    {
    }

    protected AmazonCall(ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
        : base(debugSession, plattformAbgleichOptionen)
    {
    }

    /// <summary>A JSON reply (<see cref="ResponseEnum.JSON" />), as the calls name it for <see cref="Call.ResponseMode" />.</summary>
    protected const int JSON = ResponseEnum.JSON;

    /// <summary>
    /// The Amazon account (pf_user) the call is made for.
    /// </summary>
    public miroDex oUser { get; set; }

    /// <summary>
    /// The progress and log of the running call.
    /// </summary>
    public ICallProgress CallProgress { get; set; }

    protected XPathDocument Document { get; set; }

    protected XPathNavigator Navigator { get; set; }

    /// <summary>
    /// Signs the call in for <paramref name="oUser"/>: its name and its token (pf_user.cAuthToken),
    /// and names the account (kUser).
    /// </summary>
    public void setAuth(miroDex oUser)
    {
        setAuth(oUser.cName, oUser.get("cAuthToken", true));
        SetPostVar("kUser", oUser.kUser);
    }

    /// <summary>
    /// The marketplace (tPlattform.nPlattform) the call works on.
    /// </summary>
    public int PlattformId { get; set; }

    /// <summary>
    /// The name of the marketplace that <see cref="setPlattform"/> read.
    /// </summary>
    public string PlattformName { get; private set; }

    /// <summary>
    /// Names the call's marketplace to the service (nPlattform) and reads its name (tPlattform.cName).
    /// </summary>
    protected void setPlattform()
    {
        SetPostVar("nPlattform", PlattformId);
        PlattformName = cylatroPlattform.GetDisplayName(PlattformId);
    }
}
