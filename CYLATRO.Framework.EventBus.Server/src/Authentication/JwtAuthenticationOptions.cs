namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Authentication options for JWT token validation.
/// Configures how JWT tokens are validated during client authentication.
/// </summary>
public class JwtAuthenticationOptions
{
    /// <summary>
    /// Gets or sets the valid audience claim value.
    /// When set, JWT tokens must have a matching "aud" claim.
    /// </summary>
    public string? ValidAudience { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to validate the audience claim ("aud").
    /// If true, tokens without matching audience will be rejected.
    /// </summary>
    public bool ValidateAudience { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether JWT token authentication is enabled.
    /// If false, no JWT tokens will be accepted.
    /// </summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Gets or sets a value indicating whether to validate the token lifetime.
    /// If true, expired tokens will be rejected.
    /// </summary>
    public bool ValidateLifetime { get; set; } = true;

    /// <summary>
    /// Gets or sets the clock skew tolerance in seconds.
    /// Allows for small time differences between server and token issuer.
    /// Default is 5 minutes (300 seconds).
    /// </summary>
    public int ClockSkewSeconds { get; set; } = 300;
}
