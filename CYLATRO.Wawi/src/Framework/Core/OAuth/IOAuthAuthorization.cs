using System;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// What an identity provider issued: the access token, the refresh token (where it gives one) and when the access
    /// token expires (UTC).
    /// </summary>
    public interface IOAuthAuthorization
    {
        string AccessToken { get; }

        string RefreshToken { get; }

        DateTime ValidUntil { get; }
    }
}
