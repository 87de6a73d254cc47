namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// How the stored token of an OAuth configuration stands.
    /// </summary>
    public class OAuthTokenStatus
    {
        public OAuthTokenStatus(string id, OAuthTokenStatusCode tokenStatus)
        {
            Id = id;
            TokenStatus = tokenStatus;
        }

        /// <summary>The id of the OAuth configuration the token was issued for.</summary>
        public string Id { get; }

        public OAuthTokenStatusCode TokenStatus { get; }

        public bool IsValid => TokenStatus == OAuthTokenStatusCode.Valid;
    }
}
