using System.Runtime.Serialization;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// Names a setting kept per user.
    /// </summary>
    [DataContract]
    public class UserSettingKey
    {
        public UserSettingKey(string key)
        {
            Key = key;
        }

        [DataMember]
        public string Key { get; }
    }
}
