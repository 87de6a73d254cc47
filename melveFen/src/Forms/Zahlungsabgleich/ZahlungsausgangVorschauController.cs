/*
 * Entry points for the outgoing-payment preview. Each Run overload wraps its source in the
 * matching payment-data object, builds a ZahlungsausgangVorschauDataSource and shows the dialog.
 * The sources are an order with or without a bank transaction, a credit note, an existing detail
 * view model, or an assignment item with an amount. RunSilent opens no dialog and checks no
 * permission; it only calls SyncDataSourceToDatabase. ShowDialog checks the user right and that at
 * least one account exists before opening the form. Its edit action passes the first selected
 * entry to ZahlungsausgangDetailController.
 */
using System.Linq;
using privaNix;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.Views;
using melveFen.Forms.Zahlungsabgleich.Views.Controls;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;

namespace melveFen.Forms.Zahlungsabgleich
{
	public class ZahlungsausgangVorschauController : DialogController<ZahlungsausgangVorschauDataSource>
	{
		public ZahlungsausgangVorschauController(ZahlungsausgangVorschauDataSource dataSource) : base(dataSource)
		{
		}

		/// <summary>
		/// Asks the Rechte singleton whether the current user holds the payment-run right;
		/// ShowDialog calls this first.
		/// </summary>
		public static bool HatRecht()
		{
			return Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichZahlunslauf);
		}

		internal static void Run(
			cylatroAuftrag auftrag,
			cylatroZahlungsabgleichumsatz zahlungsabgleichumsatz,
			ZahlungsausgangTyp zahlungsausgangTyp)
		{
			new ZahlungsausgangVorschauController(
					new ZahlungsausgangVorschauDataSource(
						new ZahlungsausgangDatenBestellung(auftrag, zahlungsabgleichumsatz, zahlungsausgangTyp)))
				.ShowDialog();
		}

		internal static void Run(cylatroGutschrift gutschrift)
		{
			new ZahlungsausgangVorschauController(
					new ZahlungsausgangVorschauDataSource(
						new ZahlungsausgangDatenGutschrift(gutschrift)))
				.ShowDialog();
		}

		internal static void Run(ZahlungsausgangDetailViewModel viewModel)
		{
			new ZahlungsausgangVorschauController(
					new ZahlungsausgangVorschauDataSource(
						new ZahlungsausgangDatenAusgangViewModel(viewModel)))
				.ShowDialog();
		}

		/// <summary>
		/// Unlike the Run overloads, this neither checks HatRecht nor shows a dialog; it only
		/// writes the data source to the database.
		/// </summary>
		public static void RunSilent(
			cylatroAuftrag auftrag,
			ZahlungsausgangTyp zahlungsausgangTyp)
		{
			new ZahlungsausgangVorschauController(
					new ZahlungsausgangVorschauDataSource(
						new ZahlungsausgangDatenBestellung(auftrag, zahlungsausgangTyp)))
				.SyncDataSourceToDatabase();
		}

		internal static void Run(
			UmsatzdetailsZuordnungItem zuordnungItem,
			cylatroZahlungsabgleichumsatz umsatz,
			decimal betrag,
			ZahlungsausgangTyp zahlungsausgangTyp)
		{
			new ZahlungsausgangVorschauController(
					new ZahlungsausgangVorschauDataSource(
						new ZahlungsausgangDatenUmsatz(zuordnungItem, umsatz, betrag, zahlungsausgangTyp)))
				.ShowDialog();
		}

		private void ShowDialog()
		{
			// Without the right, an error naming that right is shown and nothing opens.
			if (!HatRecht())
			{
				cylatroMessageBox.ShowError(BenutzerRecht.ZahlungsabgleichZahlunslauf);
				return;
			}

			// With no account to send from, an OK-only message box with a hand icon is shown and
			// the preview is skipped.
			if (!DataSource.Konten.Any())
			{
				cylatroMessageBox.Show(
					ZahlungResources
						.ZahlungsausgangVorschauController_ShowDialog_Es_konnten_keine_Konten_zum_Senden_gefunden_werden,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1
				);
				return;
			}

			using (var zahlungsausgangVorschauForm = new ZahlungsausgangVorschauForm())
			{
				zahlungsausgangVorschauForm.Datasource = DataSource.ZahlungsausgangDetailViewModels;

				zahlungsausgangVorschauForm.ZahlungsausgangDetailViewModelEditAction.Run += (_, args) =>
				{
					// An empty selection is ignored. With several selected, only the first is
					// edited, and it shares this data source's payment data and account list.
					if (!args.Element.Any())
					{
						return;
					}

					ZahlungsausgangDetailController.Run(args.Element.First(), DataSource.ZahlungsausgangDaten,
						DataSource.Konten);
				};

				this.ShowDialog(zahlungsausgangVorschauForm);
			}
		}
	}
}
