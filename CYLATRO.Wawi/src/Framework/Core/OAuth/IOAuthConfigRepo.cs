namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// The stored OAuth configurations.
    /// </summary>
    public interface IOAuthConfigRepo
    {
        /// <summary>The configuration, or null when none is stored under the id.</summary>
        OAuthConfig GetById(string id);

        void AddOrUpdate(OAuthConfig config);

        /// <summary>Changes a stored configuration.</summary>
        void Update(OAuthConfig config);
    }
}
