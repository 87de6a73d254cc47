using System.Threading.Tasks;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;

/// <summary>
/// The sign-in of a UPS account: the account signs in by OAuth at UPS, at its test or its production system, and
/// holds the token it gets.
/// </summary>
public class UpsUserDataViewModel : ValidatableViewModelBase
{
    private readonly cylatroShipperaccount _model;

    public UpsUserDataViewModel(cylatroShipperaccount model)
    {
        _model = model;
    }

    /// <summary>The token of the account (0: none yet).</summary>
    public int OAuthTokenId => _model.kOAuthToken;

    /// <summary>True when the account signs in at the carrier's test system.</summary>
    public bool TestAccount { get; private set; }

    /// <summary>Chooses the system the account signs in at.</summary>
    public void Configure(bool testAccount)
    {
        TestAccount = testAccount;
    }

    /// <summary>Signs the account in at UPS; true when UPS issues a token.</summary>
    public Task<bool> TryAuthorizeOAuthAsync()
    {
        // Stand-in: the carrier's OAuth sign-in (a login at UPS in the browser) can't be had here; it refuses.
        return Task.FromResult(false);
    }
}
