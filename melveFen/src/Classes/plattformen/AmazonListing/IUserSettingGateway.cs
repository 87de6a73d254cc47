/*
 * Loads user settings into, and saves them from, any object passed in.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IUserSettingGateway
    {
        void LoadUserSetting(object Object);
        void SaveUserSettings(object Object);
    }
}
