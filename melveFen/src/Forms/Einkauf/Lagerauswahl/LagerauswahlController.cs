/*
 * Shows the warehouse selection dialog modally and turns the user's choice into a warehouse key,
 * where -1 means no choice was made.
 */
#nullable enable
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Wawi;
using melveFen.Classes;
using prireTec;

namespace melveFen.Forms.Einkauf.Lagerauswahl
{
	/// <inheritdoc />
	public class LagerauswahlController :
		DialogControllerAsync<LagerauswahlController, LagerauswahlForm, LagerauswahlDataSource>
	{
		public static int ShowAndSelectLager()
		{
			var controller = new LagerauswahlController();
			var dialogResult = controller.ShowDialog();

			if (dialogResult != DialogResult.OK)
			{
				return -1;
			}

			// If OK is pressed while SelectedLager is still null, the ?? fallback also yields -1.
			return controller.DataSource.SelectedLager?.Warenlager ?? -1;
		}


		/// <inheritdoc />
		protected override LagerauswahlDataSource CreateDatasource()
		{
			LagerauswahlDataSource dataSource;
			using (var cons = DB.ConnectionFactory())
			{
				// The column aliases match LagerauswahlLager's property names so each row maps
				// onto one object, and the connection is disposed before the data source is
				// returned.
				dataSource = new LagerauswahlDataSource(
					cons.Query<LagerauswahlLager>(
						"SELECT Warenlager = kWarenlager, Name = cName, Kuerzel = cKuerzel, Beschreibung = cBeschreibung FROM tWarenlager"));
			}

			return dataSource;
		}

		/// <inheritdoc />
		protected override LagerauswahlForm CreateForm()
		{
			return new LagerauswahlForm();
		}
	}
}
