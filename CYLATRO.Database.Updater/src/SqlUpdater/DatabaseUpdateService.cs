/*
 * Picks the script files whose versions lie above the database's current version and up to the
 * target, and runs them lowest first on a worker thread. For each script it runs the batches,
 * writes that version into dbo.tVersion, then runs the inline tasks that became due. Progress and
 * the SQL being run are reported through the context.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Database.SqlUpdater.Abstraction.Domain;
using CYLATRO.Database.SqlUpdater.Abstraction.Services;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Database.Updater;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    /// <summary>
    /// Runs the update's scripts on SQL Server, version by version above the database's own (dbo.tVersion) up to the
    /// target version: each batch of a script, then the new version into dbo.tVersion, then the inline tasks up to that
    /// version. The first error stops the update.
    /// </summary>
    public class DatabaseUpdateService : IDatabaseUpdateService
    {
        /// <summary>
        /// Splits only on lines holding GO alone, in any case and with surrounding whitespace; a
        /// line such as "GO 5" stays inside its batch.
        /// </summary>
        private static readonly Regex BatchTrenner = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        public Task<bool> ExecuteUpdateAsync(UpdaterConfiguration configuration, UpdateContext context)
        {
            return Task.Run(() => Ausfuehren(configuration, context));
        }

        private static bool Ausfuehren(UpdaterConfiguration configuration, UpdateContext context)
        {
            Version vorher = cylatroVersion.Current;
            // Scripts is already sorted, so the filtered list keeps that order. With current 1.5,
            // target 1.7 and files 1.5, 1.6, 1.7 and 1.8, it runs 1.6 and then 1.7.
            var skripte = configuration.Scripts.Where(item => item.Key > vorher && item.Key <= context.TargetVersion).ToList();
            var aufgaben = context.InlineUpdateTasks.ToList();
            for (int i = 0; i < skripte.Count; i++)
            {
                Version version = skripte[i].Key;
                // Each script takes step i of the total in the overall progress.
                MigrationProgress progress = context.ProgressService.GetProgress(ProgressRange.CreateFromSteps(i, skripte.Count));
                progress.Titel = "Update auf Version " + version;
                try
                {
                    // Blank pieces, as after a trailing GO, are dropped.
                    string[] batches = BatchTrenner.Split(File.ReadAllText(skripte[i].Value.FullName)).Where(batch => !string.IsNullOrWhiteSpace(batch)).ToArray();
                    using (IDatabaseConnection connection = DB.DatabaseConnection())
                    {
                        for (int j = 0; j < batches.Length; j++)
                        {
                            // This is set before the batch runs, so after a failure it still holds
                            // the failing batch.
                            context.UpdateInfo.CurrentSql = batches[j];
                            connection.ExecuteNonQuery(batches[j], null, 0);
                            progress.SetProgress(j + 1, null, batches.Length);
                        }

                        // Written only after every batch of this script has succeeded; on a
                        // failure dbo.tVersion keeps the previous version.
                        connection.ExecuteNonQuery("UPDATE dbo.tVersion SET cVersion = @cVersion", new { cVersion = version.ToString() });
                    }

                    // Takes only tasks whose Version lies above the last finished version and up
                    // to this one, and vorher moves up each round, so a task runs at most once.
                    foreach (var aufgabe in aufgaben.Where(item => item.Version > vorher && item.Version <= version).OrderBy(item => item.Version).ThenBy(item => item.Sort))
                    {
                        aufgabe.Run();
                    }
                }
                catch (Exception exception)
                {
                    // The message names the version that failed, and the scripts after it are not
                    // run.
                    context.UpdateInfo.AddException(new Exception("Update auf Version " + version + ": " + exception.Message, exception));
                    return false;
                }

                vorher = version;
            }

            return true;
        }
    }
}
