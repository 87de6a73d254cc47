namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// How a stored token stands.
    /// </summary>
    public enum OAuthTokenStatusCode
    {
        /// <summary>The token is valid, or was renewed.</summary>
        Valid,

        /// <summary>The token has expired and cannot be renewed (no refresh token, or its configuration is gone).</summary>
        Invalid,

        /// <summary>The identity provider refused to renew the token: the link was revoked.</summary>
        Revoked,

        /// <summary>The identity provider could not be asked.</summary>
        Unknown
    }
}
