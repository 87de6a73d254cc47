/*
 * Checks a Mollie access token entered by the user and returns a status together with a localized
 * message for display. A null or empty token gives Missing. Any other token must start with the
 * organization prefix and be at most 64 characters long to be Valid.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI;

internal static class MollieTokenValidator
{
    /// <summary>
    /// Valid is explicitly 0; Missing, Warning and Invalid follow as 1, 2 and 3.
    /// </summary>
    public enum Status
    {
        Valid = 0,
        Missing,
        Warning,
        Invalid
    }
    private const string OrganizationAccessTokenPrefix = "access_";
    private const int OrganizationAccessTokenLength = 64;

    public static Status TryValidate(bool testMode, string token, out string message)
    {
        // The message stays empty whenever the result is Valid.
        message = string.Empty;
        if (string.IsNullOrEmpty(token))
        {
            message = ZahlungResources.MollieTokenValidator_Validation_MissingAccessToken;
            return Status.Missing;
        }

        return ValidateOrganizationAccessToken(token, out message);
    }

    private static bool IsOrganizationAccessToken(string token)
    {
        // Case matters, so a token starting with "Access_" fails.
        return token.StartsWith(OrganizationAccessTokenPrefix);
    }

    /// <summary>
    /// Only an upper bound is checked: 65 characters fail, while the prefix alone passes.
    /// </summary>
    private static bool HasValidOrganizationAccessTokenLength(string token)
    {
        // a token can be shorter than the length
        return token.Length <= OrganizationAccessTokenLength;
    }

    private static Status ValidateOrganizationAccessToken(string token, out string message)
    {
        message = string.Empty;

        // check organization access token format
        if (!IsOrganizationAccessToken(token))
        {
            // The prefix is checked first, so a token that is too long and lacks the prefix
            // reports the prefix message.
            message = ZahlungResources.MollieTokenValidator_Validation_InvalidAccessTokenPrefix;
            return Status.Invalid;
        }

        if (!HasValidOrganizationAccessTokenLength(token))
        {
            message = ZahlungResources.MollieTokenValidator_Validation_InvalidAccessTokenLength;
            return Status.Invalid;
        }

        return Status.Valid;
    }
}
