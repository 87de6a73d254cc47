/*
 * Connects the actions of a supplier list control to handlers that open supplier and order
 * dialogs, send messages, and delete suppliers or supplier orders. The constructor subscribes each
 * handler to its action and keeps the two data sources, so a handler can reload the supplier list
 * or the order list after it changes data. Each handler that receives a selection returns at once
 * when the selection is empty, and handlers that open a single record use only the first selected
 * element. Deletions pass through confirmation dialogs and per-item checks before any record is
 * removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Einkauf.Lieferantenverwaltung;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models;
using melveFen.Forms.Versand;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using log4net;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste
{
	/// <summary>
	/// Holds no selection state of its own: every handler reads the current selection from the
	/// event arguments it receives.
	/// </summary>
	class LieferantenlisteController
	{
		private readonly ILog _logger;

		private readonly LieferantenlisteDataSource _lieferantenlisteDataSource;

		private readonly BestellungslisteDataSource _bestellungenListeDataSource;

		/// <summary>
		/// Each handler is subscribed once here, so the control's actions keep this controller
		/// reachable for as long as they exist.
		/// </summary>
		public LieferantenlisteController(LieferantenlisteControl control, ILog logger, LieferantenlisteDataSource lieferantenlisteDataSource, BestellungslisteDataSource bestellungenListeDataSource)
		{
			control.ActionLieferantAnlegen.Run += LieferantAnlegen;
			control.ActionLieferantBearbeiten.Run += LieferantBearbeiten;
			control.ActionLieferantLoeschen.Run += LieferantLoeschen;
			control.ActionLieferantNachrichtSenden.Run += LieferantNachrichtSenden;
			control.ActionLieferantBestellen.Run += LieferantBestellen;
			control.ActionLieferantPreisanfrage.Run += LieferantPreisanfrage;
			control.ActionAnsprechpartnerNachrichtSenden.Run += AnsprechpartnerNachrichtSenden;
			control.ActionBestellungOeffnen.Run += BestellungOeffnen;
			control.ActionBestellungLoeschen.Run += BestellungLoeschen;
			_logger = logger;
			_lieferantenlisteDataSource = lieferantenlisteDataSource;
			_bestellungenListeDataSource = bestellungenListeDataSource;
		}

		public void LieferantAnlegen(object sender, EventArgs e)
		{
			_logger.Debug("Neuer Lieferant");
			using Lieferantenstammdaten lieferantenstammdaten = new Lieferantenstammdaten();
			// The list is reloaded only when the dialog closes with OK, so a cancelled dialog
			// leaves the list as it is.
			if (lieferantenstammdaten.ShowDialog() == DialogResult.OK)
			{
				_lieferantenlisteDataSource.Refresh();
			}
		}

		public void LieferantBearbeiten(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Lieferant öffnen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			using Lieferantenstammdaten lieferantenstammdaten = new Lieferantenstammdaten(actionRunEventArgs.Element.First().LieferantKey);
			if (lieferantenstammdaten.ShowDialog() == DialogResult.OK)
			{
				_lieferantenlisteDataSource.Refresh();
			}
		}

		public void LieferantLoeschen(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Lieferanten löschen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			try
			{
				// The question text switches between singular and plural by selection count, and
				// any answer other than Yes aborts the deletion.
				if (cylatroMessageBox.Show((
					actionRunEventArgs.Element.Count == 1) ? 
						"Möchten Sie diesen Lieferanten wirklich löschen?" :
						"Möchten Sie diese Lieferanten wirklich löschen?", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1) != DialogResult.Yes)
				{
					return;
				}
				// This check covers the whole selection: one fulfillment supplier blocks deletion
				// of all selected suppliers, whereas the per-item check below skips only the
				// refused supplier.
				if (!LieferantenHaveFulfillment(actionRunEventArgs.Element))
				{
					return;
				}
				// Where is evaluated lazily, so each supplier's check and its dialogs run just
				// before that supplier is deleted. For example, with three selected suppliers
				// where the second has open orders, the first and third are deleted and the second
				// is skipped.
				foreach (LieferantViewModel lieferantViewModel in actionRunEventArgs.Element.Where(LieferantKannGeloeschtWerden))
				{
					new cylatroLieferant(lieferantViewModel.LieferantKey).DeleteAllAndUpdateStandard();
					// One log entry is written per deleted supplier, tagged with the key of the
					// logged-in user.
					zenreNo.Log(string.Format("Lieferant mit der Lieferantennr.: '{0}', Firma: '{1}', gelöscht", (object)lieferantViewModel.Lieferantennummer, (object)lieferantViewModel.Firma), zenreNoBase.Typ.Info, zenreNoBase.Vorgang.Loeschen, BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer);
				}
				// Refresh runs once after the loop; if an exception stops the loop, suppliers
				// deleted before it stay deleted and the catch shows the full exception text
				// instead.
				_lieferantenlisteDataSource.Refresh();
			}
			catch (Exception ex)
			{
				cylatroMessageBox.Show(ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Returns true only when no selected supplier uses the fulfillment service; otherwise it
		/// informs the user and returns false.
		/// </summary>
		private static bool LieferantenHaveFulfillment(IList<LieferantViewModel> lieferanten)
		{
			if (lieferanten.Any((LieferantViewModel lieferant) => lieferant.IstCylatroFulfillment))
			{
				cylatroMessageBox.Show("Das Löschen der ausgewählten Lieferanten ist nicht möglich, da ein Lieferant den cylatro-Fulfillmentdienst verwendet.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return false;
			}
			return true;
		}

		private static bool LieferantKannGeloeschtWerden(LieferantViewModel lieferantViewModel)
		{
			bool result = true;
			// Any positive count returned for this supplier key and the value 39 refuses deletion
			// with a warning that names the count.
			int countBestellungenNichtAbgeschlossen = cylatroLieferantenbestellungList.CountByLieferant(lieferantViewModel.LieferantKey, 39);
			if (countBestellungenNichtAbgeschlossen > 0)
			{
				cylatroMessageBox.Show(string.Format("Der Lieferant '{0}' hat {1} Bestellung(en) die noch nicht abgeschlossen sind. Somit ist eine Löschung nicht möglich. {2} {2}Legen Sie entweder die Bestellungen manuell ab oder markieren Sie die Bestellungen als komplett geliefert.", lieferantViewModel.Firma, countBestellungenNichtAbgeschlossen, (object)Environment.NewLine), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				result = false;
			}
			// The standard-supplier question is asked only when the order check passed, so the
			// user is not asked to confirm a deletion that is already refused.
			if (result)
			{
				int countArticles = cylatroLiefartikelList.CountArtikelWhereLieferantIsStandard(lieferantViewModel.LieferantKey);
				if (countArticles > 0)
				{
					// A Yes here permits deletion even though the supplier is the standard
					// supplier for those articles.
					result = (cylatroMessageBox.Show($"Der Lieferant '{lieferantViewModel.Firma}' ist bei {countArticles} Artikel(n) als Standard-Lieferant hinterlegt. Wollen Sie ihn trotzdem löschen? Das Löschen wird den Standard-Lieferanten vom Artikel entfernen. Das kann nicht rückgängig gemacht werden!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
				}
			}
			return result;
		}

		public void LieferantNachrichtSenden(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Lieferant Nachricht senden");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			// One message object is built per selected supplier, each carrying the supplier key,
			// language and e-mail address loaded freshly from the supplier key.
			List<cylatroObject> list = new List<cylatroObject>();
			foreach (LieferantViewModel element in actionRunEventArgs.Element)
			{
				cylatroLieferant cylatroLieferant = new cylatroLieferant(element.LieferantKey);
				cylatroObject cylatroObject = new cylatroObject();
				cylatroObject.AddVirtualProperty("kLieferant", cylatroLieferant.kLieferant);
				cylatroObject.AddVirtualProperty("kSprache", cylatroLieferant.kSprache);
				cylatroObject.AddVirtualProperty("cEmail", cylatroLieferant.cEMail);
				list.Add(cylatroObject);
			}
			using NachrichtVersenden nachrichtenForm = new NachrichtVersenden();
			nachrichtenForm.PushDataList(list);
			nachrichtenForm.ShowDialog();
		}

		public void LieferantBestellen(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Bestellung für Lieferant erstellen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			using LieferantenBestellungManuellEx lieferantenBestellungManuellEx = LieferantenBestellungManuellEx.CreateOrderInstance(new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey));
			if (lieferantenBestellungManuellEx.ShowDialog() == DialogResult.OK)
			{
				_bestellungenListeDataSource.Refresh();
			}
		}

		public void LieferantPreisanfrage(object sender, ActionRunEventArgs<IList<LieferantViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Preisanfrage für Lieferant erstellen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			using LieferantenBestellungManuellEx lieferantenBestellungManuellEx = LieferantenBestellungManuellEx.CreatePriceInquiryInstance(new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey));
			// The dialog result is ignored and nothing is reloaded after a price inquiry.
			lieferantenBestellungManuellEx.ShowDialog();
		}

		public void AnsprechpartnerNachrichtSenden(object sender, ActionRunEventArgs<IList<AnsprechpartnerViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Ansprechpartner Nachricht senden");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			// All selected contacts are treated as belonging to the first contact's supplier, and
			// a single message object is sent for all of them.
			cylatroLieferant cylatroLieferant = new cylatroLieferant(actionRunEventArgs.Element.First().LieferantKey);
			List<cylatroObject> list = new List<cylatroObject>();
			cylatroObject cylatroObject = new cylatroObject();
			cylatroObject.AddVirtualProperty("kLieferant", cylatroLieferant.kLieferant);
			cylatroObject.AddVirtualProperty("kSprache", cylatroLieferant.kSprache);
			cylatroObject.AddVirtualProperty("cEmail", cylatroLieferant.cEMail);
			cylatroObject.addOrSetMember("nAnsprechpartner", "true");
			// The contact keys are joined with commas, e.g. keys 4, 7 and 9 become "4,7,9".
			cylatroObject.addOrSetMember("list_AnsprechpartnerKey", string.Join(",", actionRunEventArgs.Element.Select((AnsprechpartnerViewModel ansprechpartner) => ansprechpartner.AnsprechpartnerKey)));
			list.Add(cylatroObject);
			using NachrichtVersenden nachrichtenForm = new NachrichtVersenden();
			nachrichtenForm.PushDataList(list);
			nachrichtenForm.ShowDialog();
		}

		public void BestellungOeffnen(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Lieferantenbestellung öffnen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			using LieferantenBestellungManuellEx lieferantenBestellungManuellEx = LieferantenBestellungManuellEx.CreateEditInstance(new cylatroLieferantenbestellung(actionRunEventArgs.Element.First().LieferantenbestellungKey), false);
			lieferantenBestellungManuellEx.ShowDialog();
		}

		public void BestellungLoeschen(object sender, ActionRunEventArgs<IList<BestellungViewModel>> actionRunEventArgs)
		{
			_logger.Debug("Lieferantenbestellungen löschen");
			if (!actionRunEventArgs.Element.Any())
			{
				return;
			}
			if (cylatroMessageBox.Show("Die ausgewählte(n) Bestellung(en) wirklich löschen?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
			{
				return;
			}
			string text = "";
			// Deletable orders are collected first and deleted only after every order has been
			// checked, so refused orders never interrupt the deletions.
			cylatroLieferantenbestellungList cylatroLieferantenbestellungList = new cylatroLieferantenbestellungList();
			foreach (BestellungViewModel element in actionRunEventArgs.Element)
			{
				cylatroLieferantenbestellung cylatroLieferantenbestellung = new cylatroLieferantenbestellung(element.LieferantenbestellungKey);
				// The user's right to delete orders with booked receipts is checked for each order
				// and passed to the order's own deletion check.
				if (cylatroLieferantenbestellung.kannGeloeschtWerden(Rechte.Instance.CheckRecht(BenutzerRecht.LieferantenbestellungMitEingangLoeschen)))
				{
					cylatroLieferantenbestellungList.Add(cylatroLieferantenbestellung);
				}
				else
				{
					// Builds the list of refused order numbers, e.g. "A1" after the first refusal
					// and "A1, A2" after the second.
					text += ((text.Length > 0) ? string.Format(", {0}", (object)cylatroLieferantenbestellung.cEigeneBestellnummer) : cylatroLieferantenbestellung.cEigeneBestellnummer);
				}
			}
			foreach (cylatroLieferantenbestellung item in cylatroLieferantenbestellungList)
			{
				StoredProcedures.SpLieferantenBestellungLoeschen(item);
			}
			if (text.Length > 0)
			{
				// The message gives an already booked receipt as the reason for every order that
				// was not deleted.
				cylatroMessageBox.Show(string.Format("Diese Bestellung(en) ({0}) wurden nicht gelöscht, da sie schon als Eingang verbucht sind.", (object)text), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
			// The order list is reloaded even when every selected order was refused.
			_bestellungenListeDataSource.Refresh();
		}
	}
}
