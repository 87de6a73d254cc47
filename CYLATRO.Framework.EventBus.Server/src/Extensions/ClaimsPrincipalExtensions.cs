using System.Security.Claims;
using System.Security.Principal;

using CYLATRO.Framework.EventBus.Server.Abstraction.Keys;

namespace CYLATRO.Framework.EventBus.Server.Extensions;

/// <summary>
/// Provides extension methods for retrieving CYLATRO claims from <see cref="IPrincipal"/>.
/// </summary>
public static class ClaimsPrincipalExtensions
{
    /// <summary>
    /// Claim type for the user key.
    /// </summary>
    public const string UserKeyClaim    = "UserKey";
    /// <summary>
    /// Claim type for the tenant ID.
    /// </summary>
    public const string TenantIdClaim   = "MandantId";
    /// <summary>
    /// Claim type for the primary company ID.
    /// </summary>
    public const string PrimaryCompanyIdClaim = "PrimaryCompanyId";
    /// <summary>
    /// Claim type for scopes.
    /// </summary>
    public const string ScopeClaim      = "scope";

    /// <summary>
    /// Tries to parse the user key claim from the principal.
    /// </summary>
    public static bool TryGetUserKey(this IPrincipal principal, out BenutzerKey? userKey)
    {
        userKey = null;
        // Any principal that is not a ClaimsPrincipal yields false with a null key.
        if (principal is not ClaimsPrincipal cp) return false;

        // The claim type is compared case-insensitively, and only the first matching claim is
        // read, so duplicates after it are ignored.
        var claim = cp.FindFirst(c => string.Equals(c.Type, UserKeyClaim, StringComparison.InvariantCultureIgnoreCase));
        if (claim == null)                            return false;
        if (!int.TryParse(claim.Value, out var value)) return false;
        // Zero and negative IDs count as absent; "0" or "-3" returns false just like a missing
        // claim.
        if (value <= 0)                               return false;

        userKey = new BenutzerKey(value);
        return true;
    }

    /// <summary>
    /// Tries to parse the tenant key claim from the principal.
    /// </summary>
    public static bool TryGetTenantKey(this IPrincipal principal, out MandantKey? tenantKey)
    {
        tenantKey = null;
        if (principal is not ClaimsPrincipal cp) return false;

        // This uses the same rules as the user key: first match, case-insensitive type, and a
        // positive integer only.
        var claim = cp.FindFirst(c => string.Equals(c.Type, TenantIdClaim, StringComparison.InvariantCultureIgnoreCase));
        if (claim == null)                            return false;
        if (!int.TryParse(claim.Value, out var value)) return false;
        if (value <= 0)                               return false;

        tenantKey = new MandantKey(value);
        return true;
    }

    /// <summary>
    /// Tries to parse the primary company key claim from the principal.
    /// </summary>
    public static bool TryGetPrimaryCompanyKey(this IPrincipal principal, out FirmaKey? companyKey)
    {
        companyKey = null;
        if (principal is not ClaimsPrincipal cp) return false;

        // Values such as "12abc" or overflowing numbers fail int.TryParse and return false.
        var claim = cp.FindFirst(c => string.Equals(c.Type, PrimaryCompanyIdClaim, StringComparison.InvariantCultureIgnoreCase));
        if (claim == null)                            return false;
        if (!int.TryParse(claim.Value, out var value)) return false;
        if (value <= 0)                               return false;

        companyKey = new FirmaKey(value);
        return true;
    }

    /// <summary>
    /// Returns all scope claims from the principal.
    /// </summary>
    public static string[] GetScopes(this IPrincipal principal)
    {
        if (principal is not ClaimsPrincipal cp) return [];

        // Every scope claim is kept as a separate entry, and blank values are dropped. Values are
        // not split on spaces, so "a b" stays as one entry and duplicates are kept.
        return
        [
            ..cp.FindAll(c => string.Equals(c.Type, ScopeClaim, StringComparison.InvariantCultureIgnoreCase))
                .Select(c => c.Value)
                .Where(v => !string.IsNullOrWhiteSpace(v))
        ];
    }
}
