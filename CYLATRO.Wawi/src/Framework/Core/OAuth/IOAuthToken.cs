namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// An authorization stored for an OAuth configuration, known by its key.
    /// </summary>
    public interface IOAuthToken : IOAuthAuthorization
    {
        int Key { get; }

        /// <summary>The id of the OAuth configuration the token was issued for.</summary>
        string ConfigurationId { get; }
    }
}
