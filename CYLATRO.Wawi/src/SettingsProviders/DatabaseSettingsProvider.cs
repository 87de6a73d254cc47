/*
 * Keeps the settings of an ApplicationSettingsBase group in dbo.tSetting, one row per setting,
 * keyed by the group name from the settings context and the setting's name. GetPropertyValues
 * reads the whole section in one query and hands each stored text to the settings as its
 * serialized value. SetPropertyValues writes only the values marked dirty, updating the row or
 * inserting it when none exists, and clears their dirty mark.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using CYLATRO.Database;

namespace CYLATRO.SettingsProviders
{
    /// <summary>
    /// Keeps the program's settings in the Wawi database (dbo.tSetting), one row a setting under the settings class
    /// (its full name) and the setting's name; a setting never stored has its default value.
    /// </summary>
    public class DatabaseSettingsProvider : SettingsProvider
    {
        public override string ApplicationName { get; set; } = "Wawi";

        public override void Initialize(string name, NameValueCollection config)
        {
            // An empty name falls back to the class name, so Register's lookup under
            // nameof(DatabaseSettingsProvider) finds the provider it added earlier after
            // Initialize(null, null).
            base.Initialize(string.IsNullOrEmpty(name) ? nameof(DatabaseSettingsProvider) : name, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            Dictionary<string, string> stored;
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                // ToDictionary throws ArgumentException if one section holds the same cName twice.
                stored = connection.Query<Row>("SELECT cName, cWert FROM dbo.tSetting WHERE cSection = @section", new { section = Section(context) })
                    .ToDictionary(row => row.cName, row => row.cWert);
            }

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                // A setting without a row keeps its SerializedValue unset, so the settings
                // framework uses the property's default value.
                if (stored.TryGetValue(property.Name, out var serialized))
                {
                    value.SerializedValue = serialized;
                }

                // Freshly read values start clean, so a later save writes nothing back unless a
                // value was changed.
                value.IsDirty = false;
                values.Add(value);
            }

            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.ExecuteTransaction(() =>
                {
                    foreach (SettingsPropertyValue value in collection)
                    {
                        if (!value.IsDirty)
                        {
                            continue;
                        }

                        // This is an upsert: the first save of a setting inserts its row, and
                        // later saves update it. A serialized value that is not a string is
                        // written as null.
                        connection.ExecuteNonQuery(
                            "UPDATE dbo.tSetting SET cWert = @wert WHERE cSection = @section AND cName = @name; " +
                            "IF @@ROWCOUNT = 0 INSERT INTO dbo.tSetting (cSection, cName, cWert) VALUES (@section, @name, @wert)",
                            new { section = Section(context), name = value.Name, wert = value.SerializedValue as string });
                        value.IsDirty = false;
                    }
                });
            }
        }

        private static string Section(SettingsContext context)
        {
            // ApplicationSettingsBase puts the settings group's name into the context under
            // "GroupName", and that name is used as the section.
            return (string)context["GroupName"];
        }

        private sealed class Row
        {
            public string cName { get; set; }
            public string cWert { get; set; }
        }
    }
}
