/*
 * Brings the database and its data up to date. Run registers this machine in tBenutzerDaten,
 * records the starting schema version, runs the SQL updater, and then runs the applicable
 * conversion tasks inside a progress dialog. The machine's row is deleted again and a table-change
 * notification is sent only when every step succeeds; otherwise an error message is shown.
 */
using System;
using System.Linq;
using privaNix;
using prireTec;
using prireTec.Notification;
using lormeDor;
using TaskDialogInterop;
using System.Runtime.CompilerServices;


namespace melveFen.Classes.Startup.WawiUpgrade.Updater
{
	public class Updater
	{
		readonly ProgressProxy _progress = new ProgressProxy();
		readonly IUpdateTask[] _updateTasks;

		private Updater()
		{
			_updateTasks = new IUpdateTask[]
			{
				new Drucken.DruckvorlagenConverter(),
				new Verschiedenes.ZahlungsartenConverter(),
				new Drucken.MailvorlagenConverter()
			};
		}

		private static int _getCurrentDbVersion()
		{
			var version = DB.getScalar("select max(nVersion) from cWawiSchemaUpdateLog", new pelriTix[0]);
			// Strips the dots before parsing, so the text 1.2.3 becomes 123.
			return int.Parse(version.Replace(".", ""));
		}

		public static bool Run()
		{
			var worker = new Updater();
			return worker._run();
		}

		private bool _run()
		{
			DB.executeLongRunningCommandSQL(@"delete from tbenutzerdaten WHERE benutzername = @benutzername",
				new pelriTix("@benutzername", Environment.MachineName));
			// isnull makes the new key 1 when the table is empty.
			DB.executeNonQuery(
				@"insert into tBenutzerDaten (kBenutzer, Benutzername, cFirma)
				values ((select isnull(max(kBenutzer),0)+1 from tbenutzerdaten), @benutzername, ' ');",
				new pelriTix("@benutzername", Environment.MachineName));

			// Captured before SqlUpdater.Run, so task selection compares against the version that
			// existed before the SQL updates.
			_StartVersion = _getCurrentDbVersion();
			var isOk = SqlUpdater.Run();
			if (isOk)
			{
				// Counted as success only when HandleTask returns null.
				isOk =
					cylatroTaskDialog.HandleTask(() => _runUpdateTasks(), "Update wird durchgeführt",
						"Dieser Vorgang kann einige Zeit dauern.", true, null, _progress) == null;
			}

			if (isOk)
			{
				DB.executeLongRunningCommandSQL(@"delete from tbenutzerdaten WHERE benutzername = @benutzername",
					new pelriTix("@benutzername", Environment.MachineName));
				prireTecNotificationManager.Instance.NotifyTableChanged("");
			}
			else
			{
				cylatroMessageBox.ShowError("Update abgebrochen", "Das Update wurde abgebrochen.", "Bitte melden Sie dies der CYLATRO-Software");
			}
			return isOk;
		}

		private void _runUpdateTasks()
		{
			var updateTasks = _updateTasks.Where(_runUpdateTask).ToArray();
			var totalTasks = updateTasks.Count();
			var currentTaskIndex = 0;
			foreach (var task in updateTasks)
			{
				// Each task gets an equal slice of 0 to 100; with three tasks, the slices are
				// 0–33, 33–66 and 66–100.
				var start = Math.Min(100, Math.Max(0, (int) (currentTaskIndex*100.0/totalTasks)));
				var end = Math.Min(100, Math.Max(0, (int) ((currentTaskIndex + 1)*100.0/totalTasks)));
				_progress.Set(task.Progress, start, end);	
				task.Run();
				currentTaskIndex++;
			}
		}

		private int _StartVersion;

		private bool _runUpdateTask(IUpdateTask task)
		{
			// A task runs when the starting database version is at or below its StartVersion.
			return _StartVersion <= task.StartVersion;
		}
	}
}
