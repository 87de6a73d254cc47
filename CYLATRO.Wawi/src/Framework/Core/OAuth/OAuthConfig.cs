using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// An OAuth configuration: the identity provider's endpoints, the client and the scopes asked for.
    /// </summary>
    public class OAuthConfig
    {
        public OAuthConfig(
            bool isInternal,
            string id,
            string serviceName,
            OAuthFlow flow,
            string authorizeEndpoint,
            string tokenEndpoint,
            string clientId,
            string callbackUrl,
            string clientSecret,
            IEnumerable<string> scopes)
        {
            IsEncrypted = isInternal;
            Id = id;
            ServiceName = serviceName;
            Flow = flow;
            AuthorizeEndpoint = authorizeEndpoint;
            TokenEndpoint = tokenEndpoint;
            ClientId = clientId;
            CallbackUrl = callbackUrl;
            ClientSecret = clientSecret;
            Scopes = (scopes ?? Enumerable.Empty<string>()).ToList();
        }

        /// <summary>
        /// A copy of <paramref name="original" /> with another client id and secret.
        /// </summary>
        public OAuthConfig(OAuthConfig original, string clientId, string clientSecret)
            : this(original.IsEncrypted, original.Id, original.ServiceName, original.Flow, original.AuthorizeEndpoint,
                original.TokenEndpoint, clientId, original.CallbackUrl, clientSecret, original.Scopes)
        {
        }

        /// <summary>
        /// One of the program's own (internal) configurations, whose client secret is stored encrypted.
        /// </summary>
        public bool IsEncrypted { get; }

        public string Id { get; }

        public string ServiceName { get; }

        public OAuthFlow Flow { get; }

        public string AuthorizeEndpoint { get; }

        public string TokenEndpoint { get; }

        public string ClientId { get; }

        /// <summary>Where the browser returns after an interactive sign-in (a local address the program listens on).</summary>
        public string CallbackUrl { get; }

        public string ClientSecret { get; }

        public IReadOnlyList<string> Scopes { get; }
    }
}
