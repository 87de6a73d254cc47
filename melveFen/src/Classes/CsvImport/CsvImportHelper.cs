/*
 * Ties a generic CSV importer to its settings dialog for one CsvType. The constructor takes that
 * type's settings from the shared CsvSettingsCollection and passes the same settings object to
 * both the importer and the controller. It then subscribes to the controller's events. Start asks
 * for a file and shows the dialog only when one is chosen. Preview and Started stop early if the
 * dialog's values cannot be written back to the settings.
 */
using System;
using melveFen.ControllerClasses.CsvImport;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.CsvImport
{
	public class CsvImportHelper<T> : IDisposable
	{
		public readonly CsvType Type;
		public readonly ObjectCsvImport<T> CsvImport;
		public readonly CsvImportSettingsController Controller;
		
		private readonly CsvSettingsCollection _collection;

		public CsvImportHelper(CsvType type)
		{
			Type = type;
			_collection = CsvSettingsCollection.Instance;
			var csvSettings = _collection.GetSettings(Type);
			CsvImport = new ObjectCsvImport<T>(csvSettings);
			Controller = new CsvImportSettingsController(csvSettings);
			BindController();
		}

		private void BindController()
		{
			Controller.Preview +=  (sender, anzahl) =>
			{
				if(!Controller.SaveToSettings())
				{
					return;
				}
				Controller.SetPreview(CsvImport.PreviewObjects(anzahl));
			};

			Controller.RequestFile += (sender, initial) =>
			{
				if (CsvImport.RequestFile())
				{
					Controller.VorschauAktualisieren();
				}
			};

			Controller.Started += (sender, args) =>
			{
				if (!Controller.SaveToSettings())
				{
					return;
				}
				// The order matters: the dialog is hidden and the settings are saved before
				// Execute runs the import with them.
				Controller.Hide();
				_collection.SaveInDb();
				CsvImport.Execute();
			};
		}
		
		public void Start()
		{
			if (CsvImport.RequestFile())
			{
				Controller.Show();
			}
		}

		public void Dispose()
		{
			CsvImport?.Dispose();
		}

	}
}
