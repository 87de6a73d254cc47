/*
 * Holds an OAuth token reply read by Newtonsoft.Json and works out when the token lapses. The
 * get-only properties are filled through the marked constructor. Expiry is counted from when this
 * object was built, not from any time sent by the server.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    using System;
    using System.Diagnostics;
    using Newtonsoft.Json;

    [Serializable]
    [DebuggerDisplay("ValidUntil: {ValidUntil}")]
    internal sealed class TokenResponse : IResponse
    {
        private readonly DateTime _createdOn = DateTime.Now;

        [JsonConstructor]
        public TokenResponse(
            [JsonProperty("scope")] string scope,
            [JsonProperty("access_token")] string accessToken,
            [JsonProperty("token_type")] string tokenType,
            [JsonProperty("app_id")] string appId,
            [JsonProperty("expires_in")] int expiresIn,
            [JsonProperty("nonce")] string nonce)
        {
            this.Scope = scope;
            this.AccessToken = accessToken;
            this.TokenType = tokenType;
            this.AppId = appId;
            this.ExpiresIn = expiresIn;
            this.Nonce = nonce;
        }

        [JsonProperty("scope")]
        public string Scope { get; }

        [JsonProperty("access_token")]
        public string AccessToken { get; }

        [JsonProperty("token_type")]
        public string TokenType { get; }

        [JsonProperty("app_id")]
        public string AppId { get; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; }

        [JsonProperty("nonce")]
        public string Nonce { get; }

        [JsonIgnore]
        public string RawContent { get; set; }

        /// <summary>
        /// Assumes Scope is not null; "a  b" gives two entries because the empty pieces left by
        /// repeated spaces are dropped.
        /// </summary>
        public string[] Scopes => this.Scope.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Uses local time: an ExpiresIn of 3600 gives one hour after _createdOn, and a missing
        /// expires_in leaves 0, so ValidUntil equals the creation moment.
        /// </summary>
        public DateTime ValidUntil => this._createdOn.AddSeconds(this.ExpiresIn);
    }
}
