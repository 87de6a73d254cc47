/*
 * Handles the actions of a price inquiry list control. Each handler reads the selected rows, loads
 * the matching supplier orders or positions by key, and changes them through stored procedures or
 * Save. It then notifies receivers and refreshes the two data sources held in the fields. The
 * constructor only subscribes handlers, so any action can run in any order afterwards. The largest
 * path, DuplicatePriceInquiryTrio, copies an order together with its delivery address, invoice
 * address, supplier record and positions into new rows. It can also delete the original and mark
 * the copies as created.
 */
using privaNix;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using cyteVo;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models;
using lanvaFen;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Forms;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste
{
	/// <summary>
	/// Holds no state besides the logger and the two data sources, so every handler works only from
	/// the selection it receives and from fresh database loads.
	/// </summary>
	internal class PreisanfragenlisteController
	{
		private readonly log4net.ILog m_logger;
		/// <summary>
		/// List of price inquiries; every handler that changes orders refreshes it afterwards.
		/// </summary>
		private readonly PreisanfragelisteDataSource m_preisanfragelisteDataSource;
		/// <summary>
		/// Position list of the price inquiries; only some handlers refresh it, so after a
		/// duplication or deletion it can stay stale until the next refresh.
		/// </summary>
		private readonly PreisanfragePositionslisteDataSource m_preisanfragePositionslisteDataSource;
		/// <summary>
		/// Binds ten control actions to the handlers below; the fields are assigned after
		/// subscribing and are read only when an action runs.
		/// </summary>
		public PreisanfragenlisteController(PreisanfragenlisteControl control, log4net.ILog logger, PreisanfragelisteDataSource preisanfragelisteDataSource, PreisanfragePositionslisteDataSource preisanfragePositionslisteDataSource)
		{
			control.ActionArtikelOeffnen.Run += ActionArtikelOeffnenOnRun;
			control.ActionPreisAnfrageDuplizieren.Run += control_DuplizeNotification;
			control.ActionPreisAnfrageLoeschen.Run += control_RemoveNotification;
			control.ActionBestellmengeReduzieren.Run += ActionBestellmengeReduzierenOnRun;
			control.ActionPreisanfrageAnlegen.Run += ActionPreisanfrageAnlegen;
			control.ActionPreisAnfrageOeffnen.Run += ShowLieferantenbestellung;
			control.ActionPreisAnfrageBestellung.Run += CreateNewBestellungenWhereConfirmed;
			control.ActionBestellungLagerAendern.Run += ActionBestellungLagerAendernOnRun;
			control.ActionPreisanfrageBestaetigtSetzten.Run += PreisanfrageBestaetigtSetzten;
			control.ActionPreisanfrageUnbestaetigtSetzten.Run += PreisanfrageUnbestaetigtSetzten;
			m_logger = logger;
			m_preisanfragelisteDataSource = preisanfragelisteDataSource;
			m_preisanfragePositionslisteDataSource = preisanfragePositionslisteDataSource;
		}

		/// <summary>
		/// Setzt die selektierten <see cref="PreisanfrageViewModel"/>-Objekte auf 
		/// bestätigt
		/// </summary>
		/// <param name="sender">Der Sender des Events</param>
		/// <param name="e">Die PreisanfrageBestaetigtSetzten-Events</param>
		private void PreisanfrageBestaetigtSetzten(object sender, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> e)
		{
			m_logger.Debug("PreisanfragenlisteController -> Handle_PreisanfrageBestaetigtSetzten");
			ChangeBestatigungsStatusFor(e.Element, true);
		}

		/// <summary>
		/// Setzt die selektierten <see cref="PreisanfrageViewModel"/>-Objekte auf unbestätigt
		/// </summary>
		/// <param name="sender">Der Sender des Events</param>
		/// <param name="e">Die PreisanfrageBestaetigtSetzten-Events</param>
		private void PreisanfrageUnbestaetigtSetzten(object sender, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> e)
		{
			m_logger.Debug(nameof(PreisanfrageUnbestaetigtSetzten));
			ChangeBestatigungsStatusFor(e.Element, false);
		}

		/// <summary>
		/// Setzt den Bestätigungsstatus der in der übergebenen Enumeration spezifizierten 
		/// <see cref="PreisanfrageViewModel"/>.
		/// </summary>
		/// <param name="preisanfragen">Die <see cref="PreisanfrageViewModel"/>, deren
		/// Bestätigungsstatus geändert werden soll.</param>
		/// <param name="bestätigt">Der neue Bestätigungsstatus der Preisanfragen.</param>
		private void ChangeBestatigungsStatusFor(IEnumerable<PreisanfrageViewModel> preisanfragen, bool bestätigt)
		{
			// The selection is copied once so the emptiness check and the later filter enumerate
			// the same rows.
			var selected = preisanfragen.ToList();
			if (!selected.Any())
			{
				// With nothing selected an error box is shown and no order or data source is
				// touched.
				cylatroMessageBox.Show(
					"Common.DocumentEntry.Messages.QuestionEmptySelection",
					MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// Only rows whose flag differs from the requested one are reloaded by key and written.
			// For example, with three rows selected and two already confirmed, a confirm call
			// changes one order.
			foreach (cylatroLieferantenbestellung m in selected.Where(preisanfrage => preisanfrage.Bestaetigt != bestätigt)
																		   .Select(preisanfrage => new cylatroLieferantenbestellung(preisanfrage.PreisanfrageKey)))
			{
				m.Bestaetigt = bestätigt;
				prireTec.classes.solsaTec.StoredProcedures.SpLieferantenBestellungBearbeiten(m);
				// Each changed order is passed to the receivers with code 5, one call per order,
				// after its stored procedure has run.
				cyteVo.cyteVo.NotifyReceiver(m, 5, NotifyArguments.Default);
			}

			// Both sources are refreshed even when every selected row already had the requested
			// flag.
			Refresh();

		}

		private void ShowLieferantenbestellung(object a, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> b)
		{
			m_logger.Debug("PreisanfrageListe -> ShowLieferantenbestellung");

			// Exactly one row is required; zero or several rows only show a hint.
			if (b.Element.Count != 1)
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.PleaseSelectOneShow", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}

			// Loads the supplier order for the row's key and takes the first match as the object
			// to edit.
			var lieferantenBestellung = cylatroLieferantenbestellungList.FindByLieferantenBestellung(b.Element.First().PreisanfrageKey).FirstOrEmpty();

			using (LieferantenBestellungManuellEx editForm = LieferantenBestellungManuellEx.CreateEditInstance(lieferantenBestellung, false))
			{
				// The lists are reloaded only when the dialog closes with OK; cancelling leaves
				// them as they are.
				if (editForm.ShowDialog() == DialogResult.OK)
				{
					m_preisanfragelisteDataSource.Refresh();
					m_preisanfragePositionslisteDataSource.Refresh();
				}
			}
		}

		public void ActionPreisanfrageAnlegen(object sender, EventArgs e)
		{
			m_logger.Debug("PreisanfrageListe -> ActionPreisanfrageAnlegen");

			// Opens the price inquiry dialog with a new, unfilled supplier object and reloads both
			// lists only on OK.
			using (LieferantenBestellungManuellEx manuellEx = LieferantenBestellungManuellEx.CreatePriceInquiryInstance(new cylatroLieferant()))
			{
				if (manuellEx.ShowDialog() == DialogResult.OK)
				{
					m_preisanfragelisteDataSource.Refresh();
					m_preisanfragePositionslisteDataSource.Refresh();
				}
			}
		}

		private void control_DuplizeNotification(object a, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> b)
		{
			m_logger.Debug("PreisanfragelisteController -> control_DuplizeNotification");
			// An empty selection shows a hint and copies nothing; DuplicatePriceInquiryTrio itself
			// does not check for an empty selection.
			if (!b.Element.Any())
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.NoPriceInquiriesSelected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				return;
			}

			DuplicatePriceInquiryTrio(b.Element);
		}

		private void control_RemoveNotification(object a, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> b)
		{
			m_logger.Debug("PreisanfragelisteController -> control_RemoveNotification");
			// Deletion asks its own confirmation question inside DeletePriceInquiry before
			// anything is removed.
			if (b.Element.Any())
			{
				DeletePriceInquiry(b.Element);
			}
			else
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.NoPriceInquiriesSelected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Reloads both lists; the list is reloaded before the positions.
		/// </summary>
		private void Refresh()
		{
			m_preisanfragelisteDataSource.Refresh();
			m_preisanfragePositionslisteDataSource.Refresh();
		}

		/// <summary>
		/// Copies each selected order into new rows. flagConfirm decides the number range and
		/// status of the copy and adds a created-status dispatch. flagDelete removes the original
		/// after the copy is saved. The duplicate action passes false for both;
		/// CreateNewBestellungenWhereConfirmed passes true for flagConfirm and the user's answer
		/// for flagDelete.
		/// </summary>
		private void DuplicatePriceInquiryTrio(IEnumerable<PreisanfrageViewModel> selectRows, bool flagConfirm = false, bool flagDelete = false)
		{
			cylatroLieferantenbestellung bestellung = new cylatroLieferantenbestellung();
			cylatroLieferantenbestellungla oBestellLa;
			cylatroLieferantenbestellunglieferant oBestellLieferant;
			cylatroLieferantenbestellungra oBestellRa;
			cylatroLieferantenbestellungposList bestellungPositions;
			cylatroLieferantenbestellungpos bestellungpos;

			cylatroLieferantenbestellung oldBestellung = new cylatroLieferantenbestellung();
			cylatroLieferantenbestellungla oldBestellLa;
			cylatroLieferantenbestellunglieferant oldBestellLieferant;
			cylatroLieferantenbestellungra oldBestellRa;
			cylatroLieferantenbestellungposList bestellungOldPositions;

			var newBestellungen = new List<cylatroLieferantenbestellung>();

			foreach (PreisanfrageViewModel selectRow in selectRows)
			{
				int preisanfrageKey = selectRow.PreisanfrageKey;

				/**************************************************************
				 * Hole alte Angebotsbestellung mit Adressen und Positionen
				 *************************************************************/
				oldBestellung.fillFromDB(preisanfrageKey);
				// The copy starts from all values of the original; the key and several fields are
				// overwritten below before saving.
				bestellung.fillFromCylatroObject(oldBestellung);

				// Only an original in status Bestellt duplicated without flagConfirm gets a price
				// inquiry number. Every other case gets a supplier order number from the same
				// company.
				bestellung.cEigeneBestellnummer =
					(oldBestellung.nStatus == cylatroLieferantenbestellung.Status.Bestellt && !flagConfirm) ?
						cylatroLieferantenbestellung.GetPreisanfragenummer(bestellung.kFirma) :
						cylatroLieferantenbestellung.GetLieferantenBestellnummer(bestellung.kFirma);

				// The delivery date is today plus the supplier's delivery time in days, or plus 14
				// days when that time is zero or negative. A value of 5 gives five days; 0 gives
				// 14.
				bestellung.dLieferdatum =
					DateTime.Now.AddDays(oldBestellung.Lieferant.nLieferzeit > 0 ? oldBestellung.Lieferant.nLieferzeit : 14);

			   
				/**************************************************************
				 * Duplizieren: Versand-/Rechnungsadresse
				 *************************************************************/
				oldBestellLa = new cylatroLieferantenbestellungla();
				// Delivery address, invoice address and supplier record are each loaded by the key
				// stored in the original and copied into a fresh object, so the copy gets its own
				// rows.
				oldBestellLa.fillFromDB(oldBestellung.kLieferantenBestellungLA);

				oBestellLa = new cylatroLieferantenbestellungla();
				oBestellLa.fillFromCylatroObject(oldBestellLa);

				oldBestellRa = new cylatroLieferantenbestellungra();
				oldBestellRa.fillFromDB(oldBestellung.kLieferantenBestellungRA);

				oBestellRa = new cylatroLieferantenbestellungra();
				oBestellRa.fillFromCylatroObject(oldBestellRa);

				oldBestellLieferant = new cylatroLieferantenbestellunglieferant();
				oldBestellLieferant.fillFromDB(oldBestellung.kLieferantenBestellungLieferant);

				oBestellLieferant = new cylatroLieferantenbestellunglieferant();
				// The supplier record copy is made with CopyOptions.Nothing, unlike the other
				// copies, which use the default overload.
				oBestellLieferant.fillFromCylatroObject(oldBestellLieferant, prireTec.cylatroObject.CopyOptions.Nothing);

				/**************************************************************
				 * Duplizieren: Positionen
				 *************************************************************/
				bestellungOldPositions = new cylatroLieferantenbestellungposList();
				// Loads the original's positions except those of the types Artikel, Gutschein and
				// Ueberzahlung; only the positions loaded here are copied and, with flagDelete,
				// deleted.
				bestellungOldPositions.fillListFromDB(string.Format("SELECT * FROM tlieferantenbestellungpos WHERE kLieferantenBestellung = {0} AND nPosTyp NOT IN ({1},{2},{3}) ", preisanfrageKey, (int) cylatroLieferantenbestellungpos.PosType.Artikel, (int) cylatroLieferantenbestellungpos.PosType.Gutschein, (int) cylatroLieferantenbestellungpos.PosType.Ueberzahlung));
				bestellungPositions = new cylatroLieferantenbestellungposList();
				foreach (cylatroLieferantenbestellungpos old in bestellungOldPositions)
				{
					bestellungpos = new cylatroLieferantenbestellungpos();
					bestellungpos.fillFromCylatroObject(old);
					// Each copied position gets the same delivery date rule as the order: supplier
					// delivery time or 14 days from now.
					bestellungpos.dLieferdatum =
						DateTime.Now.AddDays(oldBestellung.Lieferant.nLieferzeit > 0 ? oldBestellung.Lieferant.nLieferzeit : 14);
					bestellungPositions.Add(bestellungpos);
				}


				/**************************************************************
				 * Status festlegen, falls momentan eine PA ist!
				 *************************************************************/
				if (oldBestellung.nStatus == cylatroLieferantenbestellung.Status.Bestellt && !flagConfirm)
				{
					// Uses the same condition as the number choice, so a copy with a price inquiry
					// number keeps status Bestellt. Other copies get MussFreigegebenWerden when
					// the global release option is on, else Offen.
					bestellung.SetStatus(cylatroLieferantenbestellung.Status.Bestellt);
				}
				else
				{
					bestellung.SetStatus(GlobalOptions.LieferantenbestellungFreigeben ? cylatroLieferantenbestellung.Status.MussFreigegebenWerden : cylatroLieferantenbestellung.Status.Offen);
				}

				bestellung.dErstellt = DateTime.Now;
				// Article-related values of the copy are cleared, and the copy is assigned to the
				// user logged in now.
				bestellung.SetValue("kArtikel", null);
				bestellung.SetValue("kHersteller", null);
				bestellung.SetValue("cHAN", null);
				bestellung.SetValue("cArtNr", null);
				bestellung.SetValue("cKundenArtNr", null);
				bestellung.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
				// Each copied record has cGuid cleared before its insert, here and for the invoice
				// address and supplier record.
				oBestellLa.SetValue("cGuid", null);

				// The three dependent records are inserted first because their new keys must be
				// written into the order before the order is saved.
				oBestellLa.insertInDB();  //Bestellung-Lieferanschrift sichern
				bestellung.kLieferantenBestellungLA = oBestellLa.kLieferantenBestellungLA; // kLieferantenbestellungLA der Bestellung zuweisen

				oBestellRa.SetValue("cGuid", null);
				oBestellRa.insertInDB();  //Bestellung-Standardrechnungsadresse sichern

				bestellung.kLieferantenBestellungRA = oBestellRa.kLieferantenBestellungRA;// kLieferantenbestellungRA der Bestellung zuweisen

				oBestellLieferant.SetValue("cGuid", null);
				oBestellLieferant.insertInDB();  //Bestellung-Lieferant sichern

				bestellung.kLieferantenBestellungLieferant = oBestellLieferant.kLieferantenBestellungLieferant;// kLieferantenbestellungLieferant der Bestellung zuweisen
				// Reminder, print, fax and mail dates are reset so the copy carries none of the
				// original's dispatch history.
				bestellung.dAngemahnt = DateTime.MinValue;
				bestellung.dGedruckt = DateTime.MinValue;
				bestellung.dGefaxt = DateTime.MinValue;
				bestellung.dGemailt = DateTime.MinValue;

				// The order key is cleared before Save and read back afterwards as the copy's key.
				bestellung.SetValue("kLieferantenbestellung", null);

				bestellung.Save();// Bestellung sichern

				// preisanfrageKey now holds the new order's key and no longer the selected row's
				// key.
				preisanfrageKey = bestellung.kLieferantenBestellung;

				/**************************************************************
				 * Duplizieren: P o s i t i o n e n
				 *************************************************************/

				foreach (cylatroLieferantenbestellungpos bestellPosition in bestellungPositions)
				{
					// Each position loses its own key and is pointed at the new order before the
					// stored procedure creates it.
					bestellPosition.SetValue("kLieferantenbestellungPos", null);
					bestellPosition.kLieferantenBestellung = preisanfrageKey;

					// Bestellung und Position
					prireTec.classes.solsaTec.StoredProcedures.SpLieferantenBestellungPosErstellen(bestellung, bestellPosition);
				}

				// The list collects the copies that decide below between opening an edit dialog
				// and showing a message.
				newBestellungen.Add(bestellung);
				bestellung.PositionenAlt = null;

				/**************************************
				* soll die alte Bestellung gelöscht werden?
				**************************************/
				if (flagDelete)
				{
					// With flagDelete the original is removed after the copy is complete. Order,
					// delivery address, each copied-from position, invoice address and supplier
					// record are deleted in that order.
					prireTec.classes.solsaTec.StoredProcedures.SpLieferantenBestellungLoeschen(oldBestellung);

					oldBestellLa.Delete();

					foreach (var pos in bestellungOldPositions)
					{
						prireTec.classes.solsaTec.StoredProcedures.SpLieferantenBestellungPosLoeschen(pos);
					}

					oldBestellRa.Delete();
					oldBestellLieferant.Delete();
				}

				if (flagConfirm)
				{
					// With flagConfirm the created-status dispatch runs before the general status
					// change dispatch.
					bestellung.DispatchStatusErstellt();
				}

				bestellung.DispatchStatusChange();
			}

			// The text depends on the status of the last original loaded in the loop and is only
			// passed as a format argument in the branch for several copies.
			string message = "Die Preisanfrage wurde erfolgreich dupliziert.";
			if (oldBestellung.nStatus != cylatroLieferantenbestellung.Status.Bestellt)
			{
				message += "\nDie Preisanfrage ist kaufmännisch freizugeben.";
			}
			else
			{
				message += "\nDie Preisanfrage wurde bestätigt.";
			}

			// A single copy opens directly in the edit dialog. Otherwise the message box is chosen
			// by the status of the last copy saved.
			if (newBestellungen.Count == 1)
			{
				using (LieferantenBestellungManuellEx editForm = LieferantenBestellungManuellEx.CreateEditInstance(newBestellungen[0], true))
				{
					editForm.ShowDialog();
				}
			}
			else
			{
				if (bestellung.nStatus != cylatroLieferantenbestellung.Status.Bestellt)
				{
					cylatroMessageBox.Show(string.Format("PriceInquiry.Messages.DublicatingPrinceInquiriesWasSuccessfulReleaseNecessary", message), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				else
				{
					cylatroMessageBox.Show(string.Format("PriceInquiry.Messages.DublicatingPrinceInquiriesWasSuccessfulConfirmed", message), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}

			// Only the list is refreshed here; the position list is not reloaded after
			// duplicating.
			m_preisanfragelisteDataSource.Refresh();
		}

		private void DeletePriceInquiry(IEnumerable<PreisanfrageViewModel> selectRows)
		{
			// The question comes before the emptiness check, so an empty selection first asks and
			// then shows a hint.
			if (cylatroMessageBox.Show("PriceInquiry.Messages.DeletePriceInquiriesQuestion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				if (selectRows.Any())
				{
					foreach (PreisanfrageViewModel selectRow in selectRows)
					{
						int key = selectRow.PreisanfrageKey;

						cylatroLieferantenbestellung lieferantenbestellung = new cylatroLieferantenbestellung(key);
						// The first delivery note found for the order is looked up. If one exists
						// the user is asked separately; answering No keeps the note while the
						// order is still deleted.
						cylatroLieferschein versandschein = cylatroLieferscheinList.FindByLieferantenBestellung(key).FirstOrDefault();

						//Checkt, ob Versandschein von Lieferantenbestellung existiert
						if (versandschein != null && cylatroMessageBox.Show(string.Format("PriceInquiry.Messages.ButVersanscheinExsitsToo", lieferantenbestellung.cEigeneBestellnummer), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
						{
							StoredProcedures.Versand_spLieferscheinLoeschen(versandschein.kLieferschein);
						}

						//Löschen, nur wenn eine LieferantenBestellung-Key existiert
						if (key > 0)
						{
							StoredProcedures.Lieferantenbestellung_spLieferantenBestellungLoeschen(null, key);
						}
					}
					// Only the list is refreshed after deleting; the position list is not.
					m_preisanfragelisteDataSource.Refresh();
				}
				else
				{
					cylatroMessageBox.Show("PriceInquiry.Messages.PleaseSelectOneShow", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Verschiebt die Menge der Preisanfragen der Übergebenen Enumeration in die jeweils aufgelaufene Menge.
		/// </summary>
		/// <param name="sender">Das Von dem Event ausgelöste Objekt.</param>
		/// <param name="actionRunEventArgs"></param>
		public void ActionBestellmengeReduzierenOnRun(object sender, talteNor.Actions.ActionRunEventArgs<IList<PositionViewModel>> actionRunEventArgs)
		{
			m_logger.Debug("PreisanfrageListe -> ActionBestellmengeReduzierenOnRun");

			// Sets each selected position's quantity to its delivered quantity. For example,
			// ordered 10 and delivered 4 becomes 4, and that order is counted as changed; ordered
			// 10 and delivered 10 stays 10 and is not counted.
			IList<PositionViewModel> selectedRows = actionRunEventArgs.Element;

			var changedSupplyOrders = new List<cylatroLieferantenbestellung>();
			var bestellungKeys = new HashSet<int>();

			// The question is asked even for an empty selection. Yes also marks each position's
			// article as not orderable; No still reduces the quantities.
			bool result = cylatroMessageBox.Show("PriceInquiry.Messages.MarkItemsDeliveredForPriceInquiry", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;

			// Each position is loaded by the row's key, then loaded again by the key read from
			// that object with -1 as default. Positions not found in the database are skipped.
			foreach (cylatroLieferantenbestellungpos bestellpos in selectedRows.Select(pos => new cylatroLieferantenbestellungpos(pos.LieferantenbestellungposKey))
				.Select(oObject => new cylatroLieferantenbestellungpos(oObject.GetInt32OrDefault("kLieferantenbestellungPos", -1)))
				.Where(oBestellPos => oBestellPos.FilledFromDB))
			{
				double ordered = bestellpos.fMenge;
				bestellpos.fMenge = bestellpos.Geliefert;
				prireTec.classes.solsaTec.StoredProcedures.SpLieferantenBestellungPosBearbeiten(bestellpos);
				// The set keeps each order key once, however many of its positions were reduced.
				bestellungKeys.Add(bestellpos.kLieferantenBestellung);

				if (result && bestellpos.kArtikel > 0)
				{
					var article = new jallaZa(bestellpos.kArtikel);
					article.IstBestellbar = false;
					article.Save();
				}

				if (bestellpos.fMenge < ordered)
				{
					// One entry per reduced position is added, so an order with several reduced
					// positions is notified several times.
					changedSupplyOrders.Add(bestellpos.Lieferantenbestellung);
				}
			}
			// The status update is called once for each order of the processed positions.
			foreach (int bestellungKey in bestellungKeys)
			{
				// Runs the status update with 0 and null for every affected order, after all
				// positions are written.
				prireTec.classes.solsaTec.StoredProcedures.Lieferantenbestellung_spLieferantenBestellungStatusUpdate(bestellungKey, 0, null);
			}

			DispatchStatusChange(changedSupplyOrders);

			Refresh();
		}

		/// <summary>
		/// Passes each order to the receivers with code 6, in list order and including repeated
		/// entries.
		/// </summary>
		private static void DispatchStatusChange(IEnumerable<cylatroLieferantenbestellung> changedSupplyOrders)
		{
			foreach (cylatroLieferantenbestellung supplyOrder in changedSupplyOrders)
			{
				cyteVo.cyteVo.NotifyReceiver(supplyOrder, 6, NotifyArguments.Default);
			}
		}

		public void ActionBestellungLagerAendernOnRun(object sender, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
		{
			m_logger.Debug("AnfrageListe -> ActionBestellungLagerAendernOnRun");

			IList<PreisanfrageViewModel> selectedRows = actionRunEventArgs.Element;

			// An empty selection shows a warning and no warehouse dialog is opened.
			if (!selectedRows.Any())
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.PleaseSelectOne", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			var bestellungen = new List<cylatroLieferantenbestellung>();
			foreach (var row in selectedRows)
			{
				var bestellung = new cylatroLieferantenbestellung(row.PreisanfrageKey);
				// Only orders whose status is below GeliefertTeilweiseMussGeprueftWerden in the
				// enum order can have their warehouse changed.
				if (bestellung.nStatus < cylatroLieferantenbestellung.Status.GeliefertTeilweiseMussGeprueftWerden)
				{
					bestellungen.Add(bestellung);
				}
			}
			if (!bestellungen.Any())
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.SelectedPriceInquiriesMaybeDelivered", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			// When some rows were dropped a notice is shown, but the remaining orders are still
			// processed. For example, with 3 selected and 1 dropped, 2 are changed.
			if (selectedRows.Count > bestellungen.Count)
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.JustPriceInquiriesWithWarehouseProccess", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			int lagerKey = melveFen.Forms.Einkauf.Lagerauswahl.LagerauswahlController.ShowAndSelectLager();
			// A key of zero or less from the selection dialog ends the action without saving any
			// order.
			if (lagerKey <= 0)
			{
				return;
			}
			foreach (var bestellung in bestellungen)
			{
				bestellung.kLager = lagerKey;
				// Each order is saved with the new warehouse; no data source is refreshed
				// afterwards.
				bestellung.Save();
			}
		}

		public void ActionArtikelOeffnenOnRun(object sender, talteNor.Actions.ActionRunEventArgs<IList<PositionViewModel>> actionRunEventArgs)
		{
			m_logger.Debug("PreisanfrageListe -> ActionArtikelOffnenOnRun");

			IList<PositionViewModel> selectedRows = actionRunEventArgs.Element;

			// Anything but exactly one position ends the action silently.
			if (selectedRows.Count != 1)
			{
				return;
			}

			var artikel = new jallaZa(selectedRows.First().kArtikel);
			// A loaded article key above zero means the article exists; otherwise a hint is shown.
			// After the details window returns, both lists are reloaded.
			if (artikel.kArtikel > 0)
			{
				melveFen.ControllerClasses.ArtikelDetails.ArtikelDetailsController.Run(artikel, CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails.ArtikeldetailsTabPage.Allgemein);
				Refresh();
			}
			else
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.ArticleDetailsNotShowable", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
		}

		private void CreateNewBestellungenWhereConfirmed(object sender, talteNor.Actions.ActionRunEventArgs<IList<PreisanfrageViewModel>> actionRunEventArgs)
		{
			m_logger.Debug("PreisanfrageListe -> CreateNewBestellungenWhereConfirmed");

			var bestellungen = actionRunEventArgs.Element;

			// An empty selection shows a hint before any question is asked.
			if (!bestellungen.Any())
			{
				cylatroMessageBox.Show("PriceInquiry.Messages.PleaseSelectOneShow", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}

			// Both answers confirm the copies. Yes also deletes the originals after copying, while
			// No keeps them.
			if (cylatroMessageBox.Show("PriceInquiry.Messages.OverrideQuestion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				DuplicatePriceInquiryTrio(bestellungen, true, true);
			}
			else
			{
				DuplicatePriceInquiryTrio(bestellungen, true, false);
			}
		}
	}
}
