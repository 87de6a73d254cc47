using melveFen.Classes.Serialization.Settings;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Loads and saves the user's settings of an object: its members marked IsSetting, under the name of its HasSettings
    /// attribute, kept by the program's settings engine.
    /// </summary>
    public class UserSettingGateway : IUserSettingGateway
    {
        public void LoadUserSetting(object Object)
        {
            SettingsSerializationEngine.Instance.Deserialize(Object);
        }

        public void SaveUserSettings(object Object)
        {
            SettingsSerializationEngine.Instance.Serialize(Object);
        }
    }
}
