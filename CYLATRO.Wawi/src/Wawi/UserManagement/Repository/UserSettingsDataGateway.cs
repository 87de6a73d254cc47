/*
 * Stores per-user settings as one JSON string per user and key. Each call opens its own connection
 * from the injected factory and disposes it before returning. Reads return null when no row
 * exists, and saves create or overwrite that single row.
 */
using System;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.UserManagement.Repository
{
    /// <summary>
    /// Keeps the users' settings in dbo.tUsersettings (sql/dbo.tUsersettings.sql), one row a user and key, the setting
    /// as JSON. Each call opens a connection of the factory that the container hands in.
    /// </summary>
    public class UserSettingsDataGateway : IUserSettingsDataGateway
    {
        private const string SelectSql = "SELECT cSetting FROM dbo.tUsersettings WHERE kBenutzer = @kBenutzer AND cName = @cName";

        /// <summary>
        /// An update first; only if it touched no row is a new row inserted. This gives one row per
        /// user and key instead of a duplicate on a repeated save.
        /// </summary>
        private const string SaveSql = "UPDATE dbo.tUsersettings SET cSetting = @cSetting WHERE kBenutzer = @kBenutzer AND cName = @cName;"
                                       + " IF @@ROWCOUNT = 0 INSERT INTO dbo.tUsersettings (kBenutzer, cName, cSetting) VALUES (@kBenutzer, @cName, @cSetting);";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public UserSettingsDataGateway(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public T GetUserSetting<T>(BenutzerKey benutzerKey, UserSettingKey settingKey)
            where T : class
        {
            using (var connection = _connectionFactory())
            {
                // FirstOrDefault yields null when the user never saved this key, and the method
                // then returns null without deserializing.
                var json = connection.Query<string>(SelectSql, new { kBenutzer = benutzerKey.kBenutzer, cName = settingKey.Key }).FirstOrDefault();
                return json == null ? null : JsonConvert.DeserializeObject<T>(json);
            }
        }

        public void SaveUserSetting<T>(T setting, BenutzerKey benutzerKey, UserSettingKey settingKey)
            where T : class
        {
            using (var connection = _connectionFactory())
            {
                // A null setting is serialized as the JSON text "null", which a later read
                // deserializes back to null.
                connection.ExecuteNonQuery(SaveSql, new { kBenutzer = benutzerKey.kBenutzer, cName = settingKey.Key, cSetting = JsonConvert.SerializeObject(setting) });
            }
        }
    }
}
