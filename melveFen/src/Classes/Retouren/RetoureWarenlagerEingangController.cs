/*
 * Opens the goods-receipt dialog for return positions in a given warehouse, but only if the user
 * holds the required right.
 */
using System.Collections.Generic;
using System.Linq;

using Form = System.Windows.Forms.Form;

using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.Retouren
{
	public class RetoureWarenlagerEingangController
	{
		/// <summary>
		/// The constructor is private, so instances are created only through Run.
		/// </summary>
		private RetoureWarenlagerEingangController()
		{
		}

		public static void Run(IEnumerable<RetourePosKey> retourePositions, int kWarenLager)
		{
			var retourePositionsList = retourePositions?.ToList();
			// Null or empty input returns before any form is created.
			if (retourePositionsList == null || !retourePositionsList.Any())
				return;

			var controller = new RetoureWarenlagerEingangController();
			controller.ShowWareneingang(retourePositionsList, kWarenLager);
		}

		private void ShowWareneingang(IEnumerable<RetourePosKey> retourePositions, int kWarenLager)
		{
			using (var form = new Wareneingang())
			{
				// Without the right, the form is created and disposed without being shown.
				if (Wareneingang.HatBenutzerRecht())
				{
					form.loadRetourePositionen(retourePositions);
					form.SetWarenlager(kWarenLager);
					// ShowDialog blocks until the dialog closes; the using block then disposes the
					// form.
					form.ShowDialog();
				}
			}
		}
	}
}
