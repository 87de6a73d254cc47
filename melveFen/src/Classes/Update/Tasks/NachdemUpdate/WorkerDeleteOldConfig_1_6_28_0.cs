using btFy13pd5uf4WC4h18;

using CYLATRO.Shared.Obfuscation;

using melveFen.Classes.Update.Interface;

using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	/// <summary>
	///     Mit der Version 1.6.28 wird der Auftragsservice nicht mehr benötigt. Diese Task löscht die alte Config-Datei des Services.
	/// </summary>
	public sealed class WorkerDeleteOldConfig_1_6_28_0 : IPostVersionedUpdateTask
	{
		/// <inheritdoc />
		public Version StartVersion { get; } = new Version(1, 6, 28, 0);
		/// <inheritdoc />
		public int Sort { get; } = 0;

		/// <inheritdoc />
		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			// Any exception from deleting or moving the old config is swallowed, so this task
			// never stops the update run.
			try
			{
				DeleteOldConfig();
			}
			catch
			{
				// Tja, da kann man nix machen. Ist wohl nicht mehr vorhanden
			}
		}

		/// <summary>
		///     Löscht den alten Pfad des Services.
		/// </summary>
		public static void DeleteOldConfig()
		{
			// The old folder, the service subfolder and the file name are built from three
			// replacement strings, and the same service subfolder name is used as the service name
			// checked in IsServiceInstalled.
			string applicationDataOldFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Replacements.Replacement03205022);
			string serviceFolder = Path.Combine(applicationDataOldFolder, Replacements.Replacement03205050);
			string configName = Path.Combine(serviceFolder, Replacements.Replacement03205074);
			bool configExists = File.Exists(configName);
			// The content is carried over only while the service is still installed; otherwise the
			// old file is just deleted.
			if (configExists && IsServiceInstalled())
			{
				// Read before the delete so the content survives into the new location even though
				// the old file is gone first.
				string configContent = File.ReadAllText(configName);
				File.Delete(configName);
				CopyToNewLocation(configContent);
			}
			else if (configExists)
			{
				File.Delete(configName);
			}

			// Only empty folders are removed, inner one first, so the parent can become empty in
			// the same run.
			if (Directory.Exists(serviceFolder) && !Directory.EnumerateFileSystemEntries(serviceFolder).Any())
			{
				Directory.Delete(serviceFolder);
			}

			if (Directory.Exists(applicationDataOldFolder) && !Directory.EnumerateFileSystemEntries(applicationDataOldFolder).Any())
			{
				Directory.Delete(applicationDataOldFolder);
			}
		}

		/// <summary>
		/// Kopiert die Daten in den neuen Datenordner.
		/// </summary>
		/// <param name="content">Die Datei aus dem alten Datenordner.</param>
		public static void CopyToNewLocation(string content)
		{
			string applicationDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Replacements.Replacement03205136, Replacements.Replacement03205174);
			// Creates the parent folder of the target file; WriteAllText would fail if it were
			// missing.
			Directory.CreateDirectory(Path.GetDirectoryName(applicationDataFolder) ?? "");
			File.WriteAllText(applicationDataFolder, Obfuscator.Obfuscate(content));
		}

		/// <summary>
		///		Prüft ob der Service noch vorhanden ist.
		/// </summary>
		public static bool IsServiceInstalled()
		{
			return ServiceController.GetServices().Any(x => x.ServiceName == Replacements.Replacement03205050);
		}
	}
}
