/*
 * Handles the actions of the Rechnung, Rechnungskorrektur and Stornobeleg lists in the sales
 * management window. Each handler is an event callback that gets the selected view models in
 * ActionRunEventArgs, writes a debug log line, and then hands the work to _actionService, a dialog
 * service resolved from the IoC container, the app state manager or a stored procedure. Most
 * handlers then refresh the matching list on DataSource. The selection-changed handlers keep the
 * positions list filter and the customer widget in step with the selection. Upload handlers send
 * the ids in chunks over one database connection, which is disposed when the method ends.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Rechnung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Kundenverwaltung.Contracts.AppState;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;
using talteNor.Actions;
using melveFen.Classes.CppConnector;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Verkaufsverwaltung.Service.Model;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;
using prireTec;
using VerkaufsverwaltungTexte = melveFen.Forms.Verkaufsverwaltung.Verkaufsverwaltung;

namespace melveFen.Forms.Verkaufsverwaltung;

public partial class VerkaufsverwaltungController : VerwaltungBase<VerkaufsverwaltungForm, VerkaufsverwaltungDataSource>
{
	private void ActionRechnungskorrekturErstellenOnRun(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
	{
		// The dialog service is resolved only when the user holds RECHNUNGSKORREKTUR_ERSTELLEN;
		// without it the rights error is shown instead. The selected rows in the event args are
		// not used by this action.
		if (Rechte.Instance.CheckRecht(BenutzerRecht.RECHNUNGSKORREKTUR_ERSTELLEN))
		{
			_logger.Debug(("ActionRechnungskorrekturErstellenOnRun"));
			(this as IIocObject).GetDependencyResolver().GetInstance<IRechnungskorrekturDialogService>().CreateGutschrift();
		}
		else
		{
			_messageBoxFacade.ShowRightsError(BenutzerRecht.RECHNUNGSKORREKTUR_ERSTELLEN);
		}
		// Runs after both branches, so the Rechnungskorrektur list is also reloaded after a rights
		// error.
		DataSource.RefreshRechnungskorrektur();
	}

	private void ActionStornobelegÖffnenOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegÖffnenOnRun"));
		// Only the first selected Stornobeleg is opened, even when several rows are selected.
		StornobelegViewModel stornobelegViewModel = actionRunEventArgs.Element.FirstOrDefault();
		if (stornobelegViewModel != null)
		{
			// An empty selection skips opening, but the refresh below still runs.
			_actionService.Rechnungskorrektur.Oeffnen(stornobelegViewModel.Id, SourceWindow.Verkauf);
		}
		DataSource.RefreshStornobeleg();
	}

	private void ActionStornobelegSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegSelectionChangedOnRun"));
		// The positions data source is requested for the list view that is currently shown, so the
		// filter set below applies to that view only.
		StornobelegPositionenlisteDataSource vonStornobelegDataSource = DataSource.RequestStornobelegPositionenlisteDataSource(Form.CurrentCustomListViewId);
		// Case 0 and the default case do the same thing. The positions list and the customer
		// widget follow a row only when exactly one row is selected.
		switch (actionRunEventArgs.Element.Count)
		{
			case 0:
				{
					// With no selection, the filter is set to 0 and the widget gets an empty
					// KundeKey, which clears both.
					vonStornobelegDataSource.Filter.kStornobeleg = 0;
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
					break;
				}
			case 1:
				{
					vonStornobelegDataSource.Filter.kStornobeleg = actionRunEventArgs.Element.First().Id;
					// For example, if one Stornobeleg with kKunde 42 is selected, the widget gets
					// KundeKey(42) and the positions list is filtered to that Stornobeleg's Id.
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey(actionRunEventArgs.Element.First().kKunde));
					break;
				}
			default:
				{
					// With several rows selected, the filter and widget are reset to the same
					// values as for no selection, so they never show one row out of many.
					vonStornobelegDataSource.Filter.kStornobeleg = 0;
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
					break;
				}
		}
	}

	private void ActionStornobelegKundeÖffnenOnRun(object sender, ActionRunEventArgs<int> runEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeÖffnenOnRun"));
		// Passes the event args unchanged to the shared helper, which also serves the Rechnung
		// list.
		KundeÖffnen(runEventArgs);
	}

	private void ActionStornobelegKundeStatistikOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeStatistikOnRun"));
		// Only the first selected row, or null when nothing is selected, goes to the statistics
		// helper.
		KundenStatistikÖffnen(actionRunEventArgs.Element.FirstOrDefault());
	}

	private void ActionStornobelegKundeNachrichtSendenOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeNachrichtSendenOnRun"));
		// Unlike the other Stornobeleg customer actions, this one passes the whole selection, so
		// several rows can be handled in one call.
		NachrichtSenden(actionRunEventArgs.Element);
	}

	private void ActionStornobelegKundeRechnungsadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeRechnungsadresseKopierenOnRun"));
		// The same helper serves both address actions; only the AdressTyp argument differs.
		AdresseInZwischenablageKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Rechnungsadresse);
	}

	private void ActionStornobelegKundeLieferadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeLieferadresseKopierenOnRun"));
		AdresseInZwischenablageKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Lieferadresse);
	}

	private void ActionStornobelegKundeAlleNachrichtenOnRun(object sender, ActionRunEventArgs<IList<StornobelegViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionStornobelegKundeAlleNachrichtenOnRun"));
		KundeAlleNachrichten(actionRunEventArgs.Element.FirstOrDefault());
	}

	private void ActionRechnungSelectionChangedOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungSelectionChangedOnRun"));
		// The flag is cleared before the switch, so it can become true only for exactly one
		// selected invoice and only when the user holds the right.
		Form.DarfRechnungsHinweiseBearbeiten = false;
		RechnungspositionenlisteDataSource vonRechnungDataSource = DataSource.RequestRechnungspositionenlisteDataSource(Form.CurrentCustomListViewId);
		switch (actionRunEventArgs.Element.Count)
		{
			case 0:
				{
					vonRechnungDataSource.Filter.kRechnung = 0;
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
					break;
				}
			case 1:
				{
					vonRechnungDataSource.Filter.kRechnung = actionRunEventArgs.Element.First().Id;
					// Unlike the Stornobeleg handler, a single selection also decides here whether
					// the invoice hints may be edited.
					if (Rechte.Instance.CheckRecht(BenutzerRecht.RECHNUNG_HINWEISE_BEARBEITEN))
					{
						Form.DarfRechnungsHinweiseBearbeiten = true;
					}
					// The customer widget follows the selected invoice's kKunde, as in the
					// Stornobeleg handler.
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey(actionRunEventArgs.Element.First().kKunde));
					break;
				}
			default:
				{
					vonRechnungDataSource.Filter.kRechnung = 0;
					_appStateManager.Actions.ActivateKundeInWidget(new KundeKey());
					break;
				}
		}
	}

	private void ActionRechnungÖffnenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungÖffnenOnRun"));
		// Only the first selected invoice is opened, and the list is refreshed even when nothing
		// was opened.
		RechnungViewModel rechnungViewModel = actionRunEventArgs.Element.FirstOrDefault();
		if (rechnungViewModel != null)
		{
			_actionService.Rechnung.Oeffnen(rechnungViewModel.Id);
		}
		DataSource.RefreshRechnung();
	}

	private void ActionRechnungFestschreibenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungFestschreibenOnRun"));
		// The confirmation defaults to Cancel. Its auto-hide behaviour is tied to the key
		// "RechnungFestschreibenAutoHide". The message window service is resolved through the
		// instance resolver, not the dependency resolver used elsewhere in this file.
		DialogResult dialogResult = ((IDependencyResolver)(this as IIocObject).GetInstanceResolver()).GetInstance<IMessageWindowService>().ShowMessage(VerkaufsverwaltungTexte.VerkaufsverwaltungController_Rechnung_Festschreiben, VerkaufsverwaltungTexte.VerkaufsverwaltungController_Rechnung_Festschreiben_Titel, MessageBoxButton.OKCancel, MessageBoxIcon.Question, DialogResult.Cancel, MessageBoxAutoHideMode.DeactivatableWithKey, new MessageBoxAutoHideKey(("RechnungFestschreibenAutoHide")), false);
		if (dialogResult == DialogResult.Cancel)
		{
			// A cancelled confirmation returns before any invoice is changed and before the list
			// is refreshed.
			return;
		}
		// Every selected invoice is passed in a single call, not just the first one.
		_actionService.Rechnung.Festschreiben(actionRunEventArgs.Element.Select((RechnungViewModel item) => new RechnungKey(item.Id)).ToList());
		DataSource.RefreshRechnung();
	}

	private void ActionRechnungAnAmazonSenden(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungAnAmazonSenden"));
		using DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection();
		// The selected ids are split by InSetsOf(600), and each List<int> it yields becomes one
		// stored-procedure call on the shared connection. This handler neither checks for an empty
		// selection nor refreshes the list afterwards.
		foreach (List<int> idChunk in (from item in actionRunEventArgs.Element
		select item.Id into item
		select item).InSetsOf(600))
		{
			// Each id is wrapped in a parameter row with only kRechnung set. The rows are
			// collected into an array for the procedure call.
			UploadWawiRechnungParam[] parameter = idChunk.Select((int item) => new UploadWawiRechnungParam
			{
				kRechnung = item
			}).ToArray();
			StoredProcedures.Amazon_spIduUploadWawiRechnung(parameter, connection);
		}
	}

	private void ActionRechnungAnScxSenden(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungAnScxSenden"));
		List<int> selectedIds = actionRunEventArgs.Element.Select((RechnungViewModel item) => item.Id).ToList();
		// Returning early on an empty selection means no database connection is opened.
		if (!selectedIds.Any())
		{
			return;
		}
		using DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection();
		// This uses the same chunking and single-connection pattern as the Amazon upload, but
		// calls the SCX invoice procedure.
		foreach (List<int> idChunk in selectedIds.InSetsOf(600))
		{
			UploadWawiRechnungParam[] parameter = idChunk.Select((int item) => new UploadWawiRechnungParam
			{
				kRechnung = item
			}).ToArray();
			StoredProcedures.SCX_spUploadWawiRechnung(parameter, connection);
		}
	}

	private void ActionRechnungskorrekturAnScxSenden(object sender, ActionRunEventArgs<IList<RechnungskorrekturViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungskorrekturAnScxSenden"));
		List<int> selectedIds = actionRunEventArgs.Element.Select((RechnungskorrekturViewModel item) => item.Id).ToList();
		// The early exit on an empty selection mirrors the SCX invoice upload.
		if (!selectedIds.Any())
		{
			return;
		}
		using DatabaseConnection connection = DbConnectionManager.Current.GetDatabaseConnection();
		foreach (List<int> idChunk in selectedIds.InSetsOf(600))
		{
			// Rechnungskorrektur ids are sent in the kGutschrift column of the Gutschrift
			// parameter type.
			UploadWawiGutschriftParam[] parameter = idChunk.Select((int item) => new UploadWawiGutschriftParam
			{
				kGutschrift = item
			}).ToArray();
			StoredProcedures.SCX_spUploadWawiGutschrift(parameter, connection);
		}
	}

	private void ActionRechnungVersandinfoOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungVersandinfoOnRun"));
		RechnungViewModel rechnungViewModel = actionRunEventArgs.Element.FirstOrDefault();
		// The dialog loads only for a first row with a positive Id. The refresh below runs in
		// every case.
		if (rechnungViewModel != null && rechnungViewModel.Id > 0)
		{
			(this as IIocObject).GetDependencyResolver().GetInstance<IVersandinfoDialogService>().LoadData(new RechnungKey(rechnungViewModel.Id));
		}
		DataSource.RefreshRechnung();
	}

	private void ActionRechnungStornierenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungStornierenOnRun"));
		// Stornieren receives all selected invoices, and the list is refreshed only when it
		// returns true.
		if (_actionService.Rechnung.Stornieren(actionRunEventArgs.Element.Select((RechnungViewModel item) => new RechnungKey(item.Id)).ToList()))
		{
			DataSource.RefreshRechnung();
		}
	}

	private void ActionRechnungNeuAusstellenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungNeuAusstellenOnRun"));
		// Only the first selected invoice's key is passed. With an empty selection,
		// FirstOrDefault's default value is passed instead.
		if (_actionService.Rechnung.NeuAusstellen(actionRunEventArgs.Element.Select((RechnungViewModel item) => new RechnungKey(item.Id)).FirstOrDefault()))
		{
			DataSource.RefreshRechnung();
		}
	}

	private void ActionRechnungSEPAOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungSEPAOnRun"));
		// The ids are passed as a deferred LINQ query rather than a list, so they are read from
		// the selection when Sepa enumerates them.
		IEnumerable<int> selectedIds = actionRunEventArgs.Element.Select((RechnungViewModel item) => item.Id);
		if (_actionService.Rechnung.Sepa(selectedIds))
		{
			DataSource.RefreshRechnung();
		}
	}

	private void ActionRechnungRechnungskorrekturOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungRechnungskorrekturOnRun"));
		RechnungViewModel rechnungViewModel = actionRunEventArgs.Element.FirstOrDefault();
		if (rechnungViewModel != null)
		{
			// The first linked Auftrag is looked up for the invoice. If no key comes back,
			// kAuftrag falls back to 0 in the parameter below; for example, an invoice with no
			// order gives kAuftrag 0.
			VerkaufAuftragKey erster = _actionService.Rechnung.GetFirstAuftragKey(new RechnungKey(rechnungViewModel.Id));
			RechnungRechnungskorrekturErstellenParam param = new RechnungRechnungskorrekturErstellenParam(rechnungViewModel.Id, erster?.kAuftrag ?? 0, rechnungViewModel.IstExterneRechnung, rechnungViewModel.Rechnungsnummer);
			// The parameter also carries IstExterneRechnung and the Rechnungsnummer, so the
			// correction can be created without reloading the invoice.
			_actionService.Rechnung.RechnungskorrekturErstellen(param, SourceWindow.Verkauf);
		}
		DataSource.RefreshRechnung();
	}

	private void ActionRechnungLöschenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungLöschenOnRun"));
		// All selected ids are sent for deletion, and the list is refreshed only when Loeschen
		// returns true.
		List<int> rechnungLoeschenIds = actionRunEventArgs.Element.Select((RechnungViewModel x) => x.Id).ToList();
		if (_actionService.Rechnung.Loeschen(rechnungLoeschenIds))
		{
			DataSource.RefreshRechnung();
		}
	}

	private void ActionRechnungKundeÖffnenOnRun(object sender, ActionRunEventArgs<int> runEventArgs)
	{
		_logger.Debug(("ActionRechnungKundeÖffnenOnRun"));
		KundeÖffnen(runEventArgs);
	}

	private void ActionRechnungKundeStatistikOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungKundeStatistikOnRun"));
		KundenStatistikÖffnen(actionRunEventArgs.Element.FirstOrDefault());
	}

	private void ActionRechnungKundeNachrichtSendenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungKundeNachrichtSendenOnRun"));
		// Builds one cylatroObject per selected invoice, holding the key fields as virtual
		// properties.
		List<cylatroObject> cylatroObjects = new List<cylatroObject>();
		foreach (RechnungViewModel rechnungViewModel in actionRunEventArgs.Element)
		{
			cylatroObject item = new cylatroObject();
			item.AddVirtualProperty("kKunde", rechnungViewModel.kKunde);
			item.AddVirtualProperty("kLieferant", 0);
			item.AddVirtualProperty("kFirma", rechnungViewModel.kFirma);
			// The Auftrag lookup runs once for each selected invoice. For example, an invoice with
			// kKunde 7, kFirma 1 and no linked order gives kKunde 7, kFirma 1, kBestellung 0, and
			// 0 for every other key.
			item.AddVirtualProperty("kBestellung", _actionService.Rechnung.GetFirstAuftragKey(new RechnungKey(rechnungViewModel.Id))?.kAuftrag ?? 0);
			item.AddVirtualProperty("kGutschrift", 0);
			item.AddVirtualProperty("kVersand", 0);
			item.AddVirtualProperty("kLieferschein", 0);
			item.AddVirtualProperty("kZahlung", 0);
			item.AddVirtualProperty("kMahnung", 0);
			cylatroObjects.Add(item);
		}
		// This overload takes the prepared objects, whereas the Stornobeleg action passes its view
		// models directly.
		NachrichtSenden(cylatroObjects);
	}

	private void ActionRechnungKundeRechnungsadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungKundeRechnungsadresseKopierenOnRun"));
		// Invoices use RechnungAdresseKopieren, while Stornobelege use
		// AdresseInZwischenablageKopieren. Again only the first selected row, or null, is passed.
		RechnungAdresseKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Rechnungsadresse);
	}

	private void ActionRechnungKundeLieferadresseKopierenOnRun(object sender, ActionRunEventArgs<IList<RechnungViewModel>> actionRunEventArgs)
	{
		_logger.Debug(("ActionRechnungKundeLieferadresseKopierenOnRun"));
		RechnungAdresseKopieren(actionRunEventArgs.Element.FirstOrDefault(), AdressTyp.Lieferadresse);
	}
}
