/*
 * Runs the repricer strategy anomaly cleanup of CleanStrategyAnomaliesService. When the cleanup
 * returns any entries, it lists them in an update message.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Amazon.Repricer.Repository.CleanStrategyAnomalies;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    public class RepricerVorlagenMehrfacheStrategieKorrektur : IPreVersionedUpdateTask
    {
        public int Sort { get; } = -2000;

        private bool IsNotExisting(SqlConnection connection)
        {
            // The query returns 1 when tAmazonRepricerStrategieVorlage exists in the current
            // database. A result of 0 counts as missing.
            return connection.ExecuteScalar<int>("SELECT 1 FROM information_schema.tables WHERE table_catalog = db_name() AND table_name = 'tAmazonRepricerStrategieVorlage'") == 0;
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, IntPtr ownerHandle)
        {
            updateProgress.Titel = UpdateResources.RepricerVorlagenMehrfacheStrategie_UpdateMessage_Titel;
            List<string> strategies;
            using (SqlConnection connection = DbConnectionManager.Current.GetDbConnection())
            {
                // Without the table, the task returns before any cleanup or message.
                if (this.IsNotExisting(connection))
                {
                    return;
                }

                var service = new CleanStrategyAnomaliesService(connection);
                // ToList collects the entries while the connection is still open; the message
                // itself is built after the connection is disposed.
                strategies = service
                    .CleanRepricerStrategyAnomalies(connection)
                    .ToList();
            }

            if (strategies.Any())
            {
                // The entries are joined with <br/><br/> and placed into the format placeholder of
                // the message text.
                meldungsFramework.SetMessageWithStandardHtmlTemplate(
               UpdateResources.RepricerVorlagenMehrfacheStrategie_UpdateMessage_Name,
               UpdateResources.RepricerVorlagenMehrfacheStrategie_UpdateMessage_Headline,
               string.Format(UpdateResources.RepricerVorlagenMehrfacheStrategie_UpdateMessage_Message, string.Join("<br/><br/>", strategies)));
            }
        }

        public Version StartVersion { get; } = new Version(1, 6, 41, 0);
    }
}
