using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using lanvaFen;

namespace melveFen.Classes.Serialization.Settings
{
    /// <summary>
    /// Keeps the <see cref="IsSettingAttribute" /> properties of a <see cref="HasSettingsAttribute" /> class as the user's settings
    /// (<see cref="SettingsStore" />, <see cref="NodePath.Settings" />), each under "class name.setting name".
    /// </summary>
    public sealed class SettingsSerializationEngine
    {
        public static SettingsSerializationEngine Instance { get; } = new SettingsSerializationEngine();

        /// <summary>Saves the settings of <paramref name="settings" />.</summary>
        public void Serialize(object settings)
        {
            foreach (KeyValuePair<string, PropertyInfo> setting in Settings(settings))
            {
                object value = setting.Value.GetValue(settings);
                SettingsStore.Write(setting.Key, TypeDescriptor.GetConverter(setting.Value.PropertyType).ConvertToInvariantString(value), NodePath.Settings);
            }
        }

        /// <summary>Sets the settings of <paramref name="settings" /> that the user has saved; the others keep their values.</summary>
        public void Deserialize(object settings)
        {
            foreach (KeyValuePair<string, PropertyInfo> setting in Settings(settings))
            {
                string value = SettingsStore.Read(setting.Key, NodePath.Settings);
                if (value.Length > 0)
                {
                    setting.Value.SetValue(settings, TypeDescriptor.GetConverter(setting.Value.PropertyType).ConvertFromInvariantString(value));
                }
            }
        }

        private static IEnumerable<KeyValuePair<string, PropertyInfo>> Settings(object settings)
        {
            string name = settings.GetType().GetCustomAttribute<HasSettingsAttribute>().Name;
            return settings.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(property => property.GetCustomAttribute<IsSettingAttribute>() != null)
                .Select(property => new KeyValuePair<string, PropertyInfo>(name + "." + property.GetCustomAttribute<IsSettingAttribute>().Name, property));
        }
    }
}
