/*
 * Reads and writes OAuth configurations in one table, with each row keyed by cId. Scopes travel as
 * one space-separated string: joined when written and split when read. Both writes use the same
 * parameter object, so the insert-or-update and the plain update name the same columns.
 */
using System.Linq;
using CYLATRO.Database;

namespace CYLATRO.Framework.Core.OAuth
{
    /// <summary>
    /// The OAuth configurations in the Wawi database (dbo.tOAuthConfig).
    /// </summary>
    public class OAuthConfigRepo : IOAuthConfigRepo
    {
        /// <summary>
        /// The order of these columns is the order of the VALUES list in AddOrUpdate's INSERT. A
        /// column added here must also be added there, to Parameters and to Row.
        /// </summary>
        private const string Columns = "cId, cServiceName, nFlow, cAuthorizeEndpoint, cTokenEndpoint, cClientId, cCallbackUrl, cClientSecret, cScopes, nIsEncrypted";

        public OAuthConfig GetById(string id)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // Only the first matching row is used. With no match, null goes back for each
                // caller to turn into its own error.
                var row = connection.Query<Row>($"SELECT {Columns} FROM dbo.tOAuthConfig WHERE cId = @id", new { id }).FirstOrDefault();
                // nFlow maps by enum position: 0 is AuthorizationCode and 1 is ClientCredentials.
                // Scopes are split on spaces with empty entries dropped, so "openid  email " gives
                // two scopes and a null column gives none.
                return row == null
                    ? null
                    : new OAuthConfig(row.nIsEncrypted, row.cId, row.cServiceName, (OAuthFlow)row.nFlow, row.cAuthorizeEndpoint,
                        row.cTokenEndpoint, row.cClientId, row.cCallbackUrl, row.cClientSecret,
                        (row.cScopes ?? string.Empty).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
            }
        }

        public void AddOrUpdate(OAuthConfig config)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // The existence check, the update and the insert run as one statement, so an
                // existing id is overwritten in full rather than added a second time.
                connection.ExecuteNonQuery(
                    "IF EXISTS (SELECT 1 FROM dbo.tOAuthConfig WHERE cId = @cId) " + UpdateSql +
                    $" ELSE INSERT INTO dbo.tOAuthConfig ({Columns}) VALUES (@cId, @cServiceName, @nFlow, @cAuthorizeEndpoint, @cTokenEndpoint, @cClientId, @cCallbackUrl, @cClientSecret, @cScopes, @nIsEncrypted)",
                    Parameters(config));
            }
        }

        public void Update(OAuthConfig config)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // When no row has the id, the UPDATE changes nothing and nothing is reported.
                connection.ExecuteNonQuery(UpdateSql, Parameters(config));
            }
        }

        private const string UpdateSql =
            "UPDATE dbo.tOAuthConfig SET cServiceName = @cServiceName, nFlow = @nFlow, cAuthorizeEndpoint = @cAuthorizeEndpoint, " +
            "cTokenEndpoint = @cTokenEndpoint, cClientId = @cClientId, cCallbackUrl = @cCallbackUrl, cClientSecret = @cClientSecret, " +
            "cScopes = @cScopes, nIsEncrypted = @nIsEncrypted WHERE cId = @cId";

        private static object Parameters(OAuthConfig config)
        {
            return new
            {
                cId = config.Id,
                cServiceName = config.ServiceName,
                nFlow = (int)config.Flow,
                cAuthorizeEndpoint = config.AuthorizeEndpoint,
                cTokenEndpoint = config.TokenEndpoint,
                cClientId = config.ClientId,
                cCallbackUrl = config.CallbackUrl,
                cClientSecret = config.ClientSecret,
                cScopes = string.Join(" ", config.Scopes),
                nIsEncrypted = config.IsEncrypted
            };
        }

        private sealed class Row
        {
            public string cId { get; set; }
            public string cServiceName { get; set; }
            public int nFlow { get; set; }
            public string cAuthorizeEndpoint { get; set; }
            public string cTokenEndpoint { get; set; }
            public string cClientId { get; set; }
            public string cCallbackUrl { get; set; }
            public string cClientSecret { get; set; }
            public string cScopes { get; set; }
            public bool nIsEncrypted { get; set; }
        }
    }
}
