namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// How a token is obtained for an OAuth configuration.
    /// </summary>
    public enum OAuthFlow
    {
        /// <summary>A user signs in in the browser; the code it returns is exchanged for the tokens.</summary>
        AuthorizationCode,

        /// <summary>The program signs in with its client id and secret (machine to machine).</summary>
        ClientCredentials
    }
}
