/*
 * Opens the detail dialog for one outgoing payment and wires its actions so that the view model's
 * recipient (Empfaenger) gets filled in. A new account clears it, the account picker sets it, and
 * choosing a payment provider resolves it from the account's module type. The static Run builds
 * the controller from the view model, payment data and account list. The private Run then binds
 * DataSource to the form, subscribes the handlers and shows it modally. Every handler writes into
 * DataSource.ZahlungsausgangDetailViewModel.Empfaenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Views;
using melveFen.Forms.Zahlungsabgleich.Views.Controls;
using melveFen.Forms.Zahlungsabgleich.Models.Zahlungsausgang;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang;

namespace melveFen.Forms.Zahlungsabgleich
{
	public partial class ZahlungsausgangDetailController : DialogController<ZahlungsausgangDetailDataSource>
	{
		internal static void Run(
			ZahlungsausgangDetailViewModel zahlungsausgangDetailViewModel,
			IZahlungsausgangDaten zahlungsausgangDaten,
			IList<IZahlungsabgleichKonto> konten)
		{
			var form = new ZahlungsausgangDetailController(zahlungsausgangDetailViewModel, zahlungsausgangDaten, konten);

			form.Run();
		}

		private void Run()
		{
			using (var zahlungsausgangDetailForm = new ZahlungsausgangDetailForm())
			{
				zahlungsausgangDetailForm.DataSource = DataSource;

				// A new account replaces the recipient with an empty Empfaenger.
				zahlungsausgangDetailForm.ActionNeuesKontoAnlegen.Run += (_, _) =>
					DataSource.ZahlungsausgangDetailViewModel.Empfaenger = new Empfaenger();
				zahlungsausgangDetailForm.ActionKontoAuswaehlen.Run += (_, _) => KontoAuswaehlen();

				zahlungsausgangDetailForm.ActionZahlungsanbieterAuswahl.Run += (_, args) =>
				{
					var konto = args.Element;

					// With no account selected, the recipient is left unchanged.
					if (konto == null)
					{
						return;
					}

					if (konto.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.FinTS))
					{
						// For FinTS, the current recipient is kept when its InstanceId equals the
						// module's InstanceId. Otherwise the HBCI recipient is used whose
						// Identifikation matches the account and whose incoming transaction id
						// matches the view model's.
						var empfaenger = DataSource.ZahlungsausgangDetailViewModel.Empfaenger.InstanceId ==
						                 konto.Modul.InstanceId
							? DataSource.ZahlungsausgangDetailViewModel.Empfaenger
							: DataSource.EmpfaengerHbci.FirstOrDefault(item =>
								item.Identifikation.Equals(konto.Identifikation) &&
								item.ZahlungsabgleichUmsatzEingangId ==
								DataSource.ZahlungsausgangDetailViewModel.ZahlungsabgleichUmsatzEingangId);

						// Fallback chain: first the first HBCI recipient, then a new empty
						// Empfaenger if the list is empty, so null is never assigned here.
						empfaenger ??= DataSource.EmpfaengerHbci.FirstOrDefault();

						DataSource.ZahlungsausgangDetailViewModel.Empfaenger = empfaenger ?? new Empfaenger();
						return;
					}

					// PayPal matches the recipient by incoming transaction id alone, falling back
					// to an empty Empfaenger. Any other module type leaves the recipient
					// unchanged.
					if (konto.Modul.Modultyp.Equals(ZahlungsabgleichModultyp.PayPal))
					{
						DataSource.ZahlungsausgangDetailViewModel.Empfaenger =
							DataSource.EmpfaengerPayPal.FirstOrDefault(item =>
								item.ZahlungsabgleichUmsatzEingangId ==
								DataSource.ZahlungsausgangDetailViewModel.ZahlungsabgleichUmsatzEingangId) ??
							new Empfaenger();
					}
				};

				// Handlers are attached before the modal call, and the using block disposes the
				// form once the dialog closes.
				this.ShowDialog(zahlungsausgangDetailForm);
			}
		}

		private void KontoAuswaehlen()
		{
			using var kontoAuswahlForm = new KundenBankkontoAuswaehlen();
			kontoAuswahlForm.Empfaenger = DataSource.EmpfaengerHbci;
			// Only confirming with OK copies SelectedEmpfaenger into the view model. Closing the
			// picker another way keeps the previous recipient.
			kontoAuswahlForm.DialogFooter.ClickedOK += (_, _) =>
				DataSource.ZahlungsausgangDetailViewModel.Empfaenger = kontoAuswahlForm.SelectedEmpfaenger;
			kontoAuswahlForm.ShowDialog();
		}
	}
}
