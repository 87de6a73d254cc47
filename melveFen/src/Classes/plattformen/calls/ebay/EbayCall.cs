using melveFen.Classes.plattformen.calls.DebugSession;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

/// <summary>
/// A call to the eBay service (<see cref="melveFen.Classes.Ebay.EbayCalls"/>) for one eBay account: the account's
/// login and password and the Wawi version go out with every call.
/// </summary>
public abstract class EbayCall : Call
{
    protected EbayCall(cylatroEbay_user oEbayUser, ICallDebugSession callDebugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen = null)
        : base(callDebugSession, plattformAbgleichOptionen ?? PlattformAbgleichOptionenBuilder.CreateEbayAbgleichOptionen())
    {
        EbayUser = oEbayUser;
        SetPostVar("euser", oEbayUser.Login);
        SetPostVar("epass", oEbayUser.Passwort);
        SetWawiVersion();
    }

    /// <summary>The eBay account the call is made for.</summary>
    public cylatroEbay_user EbayUser { get; }
}
