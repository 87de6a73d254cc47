using System.Collections.Generic;

namespace prireTec.classes.Models
{
    /// <summary>Settings a user keeps (cylatroUsersettingsList): their values by name, as text.</summary>
    public interface IUserSettingsSerializeable
    {
        Dictionary<string, string> SerializedUsersettings { get; set; }
    }
}
