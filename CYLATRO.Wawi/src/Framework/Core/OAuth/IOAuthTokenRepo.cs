using System.Collections.Generic;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// The stored tokens of the OAuth configurations.
    /// </summary>
    public interface IOAuthTokenRepo
    {
        IEnumerable<IOAuthToken> GetByConfiguration(string configurationId);

        /// <summary>The tokens of all configurations.</summary>
        IEnumerable<IOAuthToken> GetAll();

        /// <summary>The token, or null when none is stored under the key.</summary>
        IOAuthToken GetByKey(int key);

        /// <summary>Stores the authorization as the configuration's token, in place of the one stored before.</summary>
        IOAuthToken AddOrUpdateForConfiguration(string configurationId, IOAuthAuthorization authorization);

        void DeleteByConfiguration(string configurationId);
    }
}
