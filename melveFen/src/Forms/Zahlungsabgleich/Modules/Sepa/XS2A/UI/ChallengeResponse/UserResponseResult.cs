/*
 * Holds the user's input for a challenge, plus flags for aborting and for having no TAN.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.ChallengeResponse;

internal class UserResponseResult
{
    public string UserInput { get; set; }

    public bool Abort { get; set; }

    public bool NoTan { get; set; }
}
