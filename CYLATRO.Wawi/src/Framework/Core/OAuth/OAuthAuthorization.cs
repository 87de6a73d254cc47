/*
 * Immutable values of one token response. ValidUntil is the UTC instant that OAuthTokenEndpoint
 * worked out from the response's lifetime in seconds, or the value the token repo read back.
 */
using System;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// What the identity provider's token endpoint issued.
    /// </summary>
    public class OAuthAuthorization : IOAuthAuthorization
    {
        public OAuthAuthorization(string accessToken, string refreshToken, DateTime validUntil)
        {
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            ValidUntil = validUntil;
        }

        public string AccessToken { get; }

        public string RefreshToken { get; }

        public DateTime ValidUntil { get; }
    }
}
