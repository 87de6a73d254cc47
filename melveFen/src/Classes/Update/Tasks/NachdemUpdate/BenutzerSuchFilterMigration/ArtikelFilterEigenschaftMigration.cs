using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.ErweiterteSuche;
using CYLATRO.Data.DataGateway.Gateways.Benutzer;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.BenutzerSuchFilterMigration
{
    /// <summary>
    /// Updateaufgabe für die Migration der Benutzereinstellunge
    /// Die ArtikelVerwaltungEigenschaftFilterSettingsLayoutKey waren falsch in der V1 geplant, sodass alle Benutzereinstellungen in der Version 1.5.10.x falsch gelesen wurden.
    /// Daher müssen nun alle Einstellungen für den TranslationFilter für EAN Suche und Hersteller Suche auf den Wert ignorieren Gesetzt werden.
    /// Andernfalls kommt es zum Fehlern bei der Suche, falls der Benutzer in dieser Version den TranslationFilter aktiv hat.
    /// </summary>
    public sealed class ArtikelFilterEigenschaftMigration : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 5, 10);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            using (var con = new CYLATRO.Database.DatabaseConnection(CYLATRO.Database.DbConnectionManager.Current.GetDbConnection(), true))
            {
                // Only rows whose KeyName equals the filter layout key are loaded, so other
                // layouts stay untouched.
                IList<cylatroUserlayout> resultSet =
                  con.Query<cylatroUserlayout>("SELECT * FROM [dbo].[tUserlayout] WHERE KeyName = '" +
                      DefinedNamedLayouts.ArtikelVerwaltungEigenschaftFilterSettingsLayoutKey.Name + "'");


                // With no matching rows nothing is deserialized or written.
                if (resultSet.Any())
                {
                    // Every loaded row is written back, including ones that already held the
                    // ignore setting.
                    foreach (var data in DeserializListValues(resultSet))
                    {
                        // Single throws if kUserLayout is not unique in the loaded rows, which
                        // ends the run.
                        var cylatroObj = resultSet.Single(x => x.kUserLayout == data.Key.kUserLayout);

                        cylatroObj.cWert = LayoutSerializer.Serialize(data.Value);


                        // Each row is saved on its own, so a failure midway leaves earlier rows
                        // already updated.
                        cylatroObj.updateInDB();
                    }
                }
            }
        }

        /// <summary>
        /// Builds one settings object per row keyed by kUserLayout; ToDictionary throws on
        /// duplicate keys.
        /// </summary>
        private Dictionary<LayoutSettingKey, EigenschaftFilterSettingsDto> DeserializListValues(IList<cylatroUserlayout> dbData)
        {
            var result = dbData.Select(x => new
            {
                Key = new LayoutSettingKey(x.kUserLayout),
                Data = LayoutSerializer.Deserialize(x.cWert, new EigenschaftFilterSettingsDto())
            }).ToDictionary(key => key.Key, value => value.Data);

            foreach (var d in result)
            {
                // The check keeps the ignore setting from being added twice when the task runs
                // again.
                if (d.Value.ActiveSettings.All(x => x != EigenschaftFilterSettings.EanHerstellerFilterIgnorieren))
                {
                    d.Value.ActiveSettings.Add(EigenschaftFilterSettings.EanHerstellerFilterIgnorieren);
                }
            }

            return result;
        }

    }
}
