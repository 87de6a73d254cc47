using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using lanvaFen;

namespace melveFen.Classes.Serialization.Settings
{
    /// <summary>
    /// Keeps the <see cref="IsSettingAttribute" /> properties and fields of a <see cref="HasSettingsAttribute" /> class as the user's settings
    /// (<see cref="SettingsStore" />, <see cref="NodePath.Settings" />), each under "class name.setting name".
    /// </summary>
    public sealed class SettingsSerializationEngine
    {
        public static SettingsSerializationEngine Instance { get; } = new SettingsSerializationEngine();

        /// <summary>Saves the settings of <paramref name="settings" />.</summary>
        public void Serialize(object settings)
        {
            foreach (KeyValuePair<string, MemberInfo> setting in Settings(settings))
            {
                object value = setting.Value is PropertyInfo property ? property.GetValue(settings) : ((FieldInfo)setting.Value).GetValue(settings);
                SettingsStore.Write(setting.Key, TypeDescriptor.GetConverter(Typ(setting.Value)).ConvertToInvariantString(value), NodePath.Settings);
            }
        }

        /// <summary>Sets the settings of <paramref name="settings" /> that the user has saved; the others keep their values.</summary>
        public void Deserialize(object settings)
        {
            foreach (KeyValuePair<string, MemberInfo> setting in Settings(settings))
            {
                string value = SettingsStore.Read(setting.Key, NodePath.Settings);
                if (value.Length > 0)
                {
                    object wert = TypeDescriptor.GetConverter(Typ(setting.Value)).ConvertFromInvariantString(value);
                    if (setting.Value is PropertyInfo property)
                    {
                        property.SetValue(settings, wert);
                    }
                    else
                    {
                        ((FieldInfo)setting.Value).SetValue(settings, wert);
                    }
                }
            }
        }

        /// <summary>The properties and fields marked as settings (some classes keep a setting in a private field).</summary>
        private static IEnumerable<KeyValuePair<string, MemberInfo>> Settings(object settings)
        {
            string name = settings.GetType().GetCustomAttribute<HasSettingsAttribute>().Name;
            const BindingFlags alle = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            return settings.GetType().GetProperties(alle).Cast<MemberInfo>().Concat(settings.GetType().GetFields(alle))
                .Where(member => member.GetCustomAttribute<IsSettingAttribute>() != null)
                .Select(member => new KeyValuePair<string, MemberInfo>(name + "." + member.GetCustomAttribute<IsSettingAttribute>().Name, member));
        }

        private static System.Type Typ(MemberInfo member)
        {
            return member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
        }
    }
}
