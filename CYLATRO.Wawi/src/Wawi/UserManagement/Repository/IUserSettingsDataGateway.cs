using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.UserManagement.Repository
{
    /// <summary>
    /// Settings kept per user under a key.
    /// </summary>
    public interface IUserSettingsDataGateway
    {
        /// <summary>
        /// The user's setting <paramref name="settingKey"/>; null when it was never saved.
        /// </summary>
        T GetUserSetting<T>(BenutzerKey benutzerKey, UserSettingKey settingKey)
            where T : class;

        void SaveUserSetting<T>(T setting, BenutzerKey benutzerKey, UserSettingKey settingKey)
            where T : class;
    }
}
