/*
 * Brings the database up to date by running the embedded SQL version scripts that are newer than
 * the highest version recorded in `tversionsinfo`. The constructor reads that version and the
 * ordered script list. `Run` builds the updater and reports failures. `upgradeDB` starts a
 * background task that runs the scripts and shows a progress dialog while the task is still
 * running. The task writes into a shared `TaskProgress` object, and the dialog's timer callback
 * reads it on the UI side. Failed commands are collected and rethrown as one `AggregateException`
 * after all versions have been attempted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsTaskDialog;
using prireTec;
using lormeDor;
using mellaRel.SQL;
using TaskProgress = melveFen.CommonClasses.TaskProgress;


namespace melveFen.Classes.Startup.WawiUpgrade.Updater
{
    internal class SqlUpdater
    {
        #region internal

        public readonly string[] cVersionen_arr;
        private readonly int nDBVersion;

        #endregion

        public SqlUpdater()
        {
            // The database is queried as soon as the updater is built, so construction fails if
            // the version cannot be read or parsed.
            nDBVersion = getVersion();

            //Come in order of version
            cVersionen_arr = SqlData.GetVersionen();
        }


        #region private main functions

        /// <summary>
        ///     Returns greatest version in database
        /// </summary>
        /// <returns></returns>
        private static int getVersion()
        {
            string cVersion = DB.getScalar("SELECT MAX(kNewVersion) FROM tversionsinfo", new pelriTix[0]);
            // Any "B" characters are removed before parsing, so the stored value must otherwise be
            // a plain integer.
            return Int32.Parse(cVersion.Replace("B", ""));
        }

        /// <summary>
        ///     Run masterpatcher for all unapplied versions.
        /// </summary>
        [prireTec.Attributes.TesterVisibleAttribute]
        public static bool Run()
        {
            // Returns true only when `upgradeDB` finishes without throwing; every exception is
            // caught here and shown, so none reaches the caller.
            bool bSUCCESS = false;

            try
            {
                var oSqlUpdater = new SqlUpdater();
                oSqlUpdater.upgradeDB();
                bSUCCESS = true;
            }
            catch (AggregateException ex)
            {
                cylatroErrorHandler.ShowMultiple(ex, "Einige SQL-Updates schlugen fehl");
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }

            return bSUCCESS;
        }

        /// <summary>
        ///     Read from stream
        /// </summary>
        private static string readStreamContent(System.IO.Stream oStream)
        {
            // Disposing the reader also closes the stream it wraps.
            using (var reader = new System.IO.StreamReader(oStream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        ///     Executing db command and update version information
        /// </summary>
        private static void executeUpdateVersionSQL(string[] cSqlCommandLine_arr, string cVersion, TaskProgress oProgress)
        {
            // The per-version counters are reset so that the dialog's command count starts again
            // for each script.
            oProgress.CurrentVersionCommandIndex = 0;
            oProgress.CurrentVersionErrors = 0;
            oProgress.CurrentVersionCommandCount = cSqlCommandLine_arr.Length;
            var errors = new List<Exception>();

            for (var i = 0; i < cSqlCommandLine_arr.Length; i++)
            {
                oProgress.CurrentVersionCommandIndex = i;
                var cSQLCommand = cSqlCommandLine_arr[i];

                // A failing command does not stop the loop; the remaining commands of the version
                // still run.
                try
                {
                    DB.executeLongRunningCommandSQL(cSQLCommand);
                }
                catch (Exception ex)
                {
                    errors.Add(ex);
                    oProgress.CurrentVersionErrors = errors.Count;
                }
            }

            // The version is turned into dotted form, e.g. 120034 gives 120034/100000=1,
            // (120034/10000)%10=2 and 120034%10000=34, so "1.2.34".
            Int32 nNewVersion = Int32.Parse(cVersion.Replace("B", ""));

            DB.executeNonQuery("INSERT INTO [dbo].[tVersionsInfo] VALUES(@kNewVersion, @dErstellt)",
                new pelriTix("kNewVersion", string.Format("{0}.{1}.{2}", (nNewVersion/100000), (nNewVersion/10000)%10, (nNewVersion%10000))),
                new pelriTix("dErstellt", DateTime.Now));


            // The version row is inserted before this check, so it is recorded even when some
            // commands failed.
            if (errors.Count > 0)
            {
                throw new AggregateException(errors);
            }
        }

        #endregion

        #region events test

        private void upgradeDB()
        {
            var oProgress = new TaskProgress();
            var oUpdateTask = createUpdateTask(oProgress);
            // The task is started before the dialog is configured, so it may already have finished
            // by the time of the check further down.
            oUpdateTask.Start();

            var oDialog = cylatroTaskDialog.DefaultProgress;
            oDialog.MainInstruction = "SQL-Updates werden eingespielt.";
            oDialog.Content =
                "Bitte warten Sie einen Augenblick, die SQL-Updates werden auf Ihre Datenbank angewendet\nDieser Vorgang kann mehrere Minuten oder auch über eine Stunde dauern.";
            oDialog.ExpandedInformation = "\n\n";
            oDialog.ShowMarqueeProgressBar = false;
            oDialog.ShowProgressBar = true;

            oDialog.Callback += (object sender, TaskDialogCallbackEventArgs args) =>
            {
                switch (args.Notification)
                {
                    case TaskDialogNotification.Created:
                        args.ActiveDialog.SetProgressBarState(ProgressBarState.Normal);
                        args.ActiveDialog.SetProgressBarRange(0, 100);
                        break;
                    case TaskDialogNotification.Timer:
                        if (oUpdateTask.IsCompleted == false)
                        {
                            // Completed versions plus the fraction of the current one, as a
                            // percentage of all versions. For example, 4 versions with 1 done and
                            // command 50 of 200 give (1+0.25)*100/4=31.25, which rounds to 31.
                            var progressPercent = (int) Math.Round(
                                (oProgress.VersionenErledigt +
                                 oProgress.CurrentVersionCommandIndex/(double) oProgress.CurrentVersionCommandCount)*
                                100/oProgress.VersionenGesamt,
                                MidpointRounding.AwayFromZero);
                            // The value is clamped to the 0–100 range set when the dialog was
                            // created.
                            args.ActiveDialog.SetProgressBarPosition(Math.Min(100, Math.Max(0, progressPercent)));
                            args.ActiveDialog.SetExpandedInformation(
                                string.Format("Aktuelle Version: {0}\r\n{1}/{2} ({3} Fehler)", oProgress.CurrentVersion,
                                    oProgress.CurrentVersionCommandIndex, oProgress.CurrentVersionCommandCount,
                                    oProgress.CurrentVersionErrors));
                        }
                        else
                        {
                            // Once the task has completed, clicking button 1 ends the dialog so
                            // the code after `Show` can continue.
                            args.ActiveDialog.ClickButton(1);
                        }

                        break;
                }
            };

            if (oUpdateTask.IsCompleted == false)
            {
                cylatroTaskDialog.Show(oDialog);
            }

            // `Task.Exception` is an `AggregateException` wrapping whatever the task threw, so
            // `Run` handles it in its `AggregateException` branch.
            if (oUpdateTask.IsFaulted && oUpdateTask.Exception != null)
                throw oUpdateTask.Exception;
        }

        private System.Threading.Tasks.Task createUpdateTask(TaskProgress oProgress)
        {
            return new System.Threading.Tasks.Task(delegate()
            {
                var errors = new List<Exception>();
                // Relies on the ascending order of `cVersionen_arr` and skips only the leading
                // versions not above the database version. For example, with a database version of
                // 120034 and the list [120030, 120034, 120040], only 120040 remains.
                var sqlUpdateVersions_arr = cVersionen_arr.SkipWhile(cVersion => Int32.Parse(cVersion) <= nDBVersion).ToArray();
                oProgress.VersionenGesamt = sqlUpdateVersions_arr.Length;


                for (var i = 0; i < sqlUpdateVersions_arr.Length; i++)
                {
                    var cVersion = sqlUpdateVersions_arr[i];

                    oProgress.CurrentVersion = Convert.ToInt32(cVersion);
                    oProgress.VersionenErledigt = i;

                    System.IO.Stream version_stream = SqlData.GetVersion(cVersion);
                    // A missing script aborts the whole task at once instead of being collected
                    // with the other errors.
                    if (version_stream == null)
                    {
                        throw new Exception(string.Format("Version {0} wurde nicht im Masterpatcher gefunden, aber in der Datenbank.",
                                    cVersion));
                    }

                    var cVersionContent = readStreamContent(version_stream);

                    // Each whole-word, case-sensitive "GO" becomes a line break, so batch
                    // separators also split commands.
                    cVersionContent = Regex.Replace(cVersionContent, @"\bGO\b", Environment.NewLine);

                    //Clean up new lines and trim it.
                    string[] sqlCommandLines_arr = Regex.Split(cVersionContent, "(\r|\n)+").Select(line => line.Trim())
                        .Where(line => !String.IsNullOrWhiteSpace(line)).ToArray();

                    // An error in one version is collected, and the later versions are still
                    // applied.
                    try
                    {
                        executeUpdateVersionSQL(sqlCommandLines_arr, cVersion, oProgress);
                    }
                    catch (Exception ex)
                    {
                        errors.Add(ex);
                    }
                }

                // Throwing here faults the task, which `upgradeDB` then rethrows.
                if (errors.Count > 0)
                {
                    throw new AggregateException(errors);
                }
            });
        }

        #endregion
    }
}
