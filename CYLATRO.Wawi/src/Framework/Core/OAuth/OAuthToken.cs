/*
 * Copies an authorization's three values, together with the store's key and configuration id, into
 * an immutable token. The token repo builds one both when reading rows and after inserting a new
 * row.
 */
using System;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// A token as the token store keeps it.
    /// </summary>
    public class OAuthToken : IOAuthToken
    {
        public OAuthToken(int key, string configurationId, IOAuthAuthorization authorization)
        {
            Key = key;
            ConfigurationId = configurationId;
            AccessToken = authorization.AccessToken;
            RefreshToken = authorization.RefreshToken;
            ValidUntil = authorization.ValidUntil;
        }

        public int Key { get; }

        public string ConfigurationId { get; }

        public string AccessToken { get; }

        public string RefreshToken { get; }

        public DateTime ValidUntil { get; }
    }
}
