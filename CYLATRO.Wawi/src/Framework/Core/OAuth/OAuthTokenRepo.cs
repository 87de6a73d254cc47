/*
 * Keeps at most one token row per configuration, because a store deletes the configuration's rows
 * and inserts the new one. As a result every stored renewal gets a new key. Each read opens its
 * own connection and builds its list before that connection closes, and expiry read back is marked
 * UTC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// The tokens of the OAuth configurations in the Wawi database (dbo.tOAuthToken), expiry in UTC.
    /// </summary>
    public class OAuthTokenRepo : IOAuthTokenRepo
    {
        private const string Select = "SELECT kOAuthToken, cConfigId, cAccessToken, cRefreshToken, dValidUntil FROM dbo.tOAuthToken";

        public IEnumerable<IOAuthToken> GetByConfiguration(string configurationId)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // ToList runs inside the using block. A lazy sequence would be enumerated after
                // the connection is disposed.
                return connection.Query<Row>(Select + " WHERE cConfigId = @configurationId", new { configurationId })
                    .Select(row => row.ToToken()).ToList();
            }
        }

        public IEnumerable<IOAuthToken> GetAll()
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                return connection.Query<Row>(Select).Select(row => row.ToToken()).ToList();
            }
        }

        public IOAuthToken GetByKey(int key)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // An unknown key gives null, which the services turn into an OAuthException.
                return connection.Query<Row>(Select + " WHERE kOAuthToken = @key", new { key }).FirstOrDefault()?.ToToken();
            }
        }

        public IOAuthToken AddOrUpdateForConfiguration(string configurationId, IOAuthAuthorization authorization)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // key is assigned inside the callback from the identity that the INSERT's OUTPUT
                // clause returns.
                var key = 0;
                connection.ExecuteTransaction(() =>
                {
                    // Removing every row of the configuration first is what keeps one token per
                    // configuration, and it is why the key changes on each store.
                    connection.ExecuteNonQuery("DELETE FROM dbo.tOAuthToken WHERE cConfigId = @configurationId", new { configurationId });
                    key = connection.ExecuteScalar<int>(
                        "INSERT INTO dbo.tOAuthToken (cConfigId, cAccessToken, cRefreshToken, dValidUntil) OUTPUT INSERTED.kOAuthToken " +
                        "VALUES (@configurationId, @accessToken, @refreshToken, @validUntil)",
                        new { configurationId, accessToken = authorization.AccessToken, refreshToken = authorization.RefreshToken, validUntil = authorization.ValidUntil });
                });
                // The returned token is built from the given authorization rather than read back,
                // so its ValidUntil keeps the caller's value and kind.
                return new OAuthToken(key, configurationId, authorization);
            }
        }

        public void DeleteByConfiguration(string configurationId)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.ExecuteNonQuery("DELETE FROM dbo.tOAuthToken WHERE cConfigId = @configurationId", new { configurationId });
            }
        }

        private sealed class Row
        {
            public int kOAuthToken { get; set; }
            public string cConfigId { get; set; }
            public string cAccessToken { get; set; }
            public string cRefreshToken { get; set; }
            public DateTime dValidUntil { get; set; }

            public IOAuthToken ToToken()
            {
                // SQL Server date values come back with an unspecified kind. SpecifyKind marks
                // them UTC without shifting the clock time, which matches how they were written.
                return new OAuthToken(kOAuthToken, cConfigId,
                    new OAuthAuthorization(cAccessToken, cRefreshToken, DateTime.SpecifyKind(dValidUntil, DateTimeKind.Utc)));
            }
        }
    }
}
