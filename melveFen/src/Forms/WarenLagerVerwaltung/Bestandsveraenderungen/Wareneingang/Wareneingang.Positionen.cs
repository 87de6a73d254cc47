/*
 * Moves articles from the selection list into the goods receipt preview and lets the user edit
 * rows already in the preview. addAuswahl reads the chosen warehouse and, in free receipt mode,
 * can ask about open supplier orders for the selected articles. It then passes each selected
 * position to AddObject. AddObject filters by the active mode and the remaining quantity, fills in
 * serial numbers from credit note positions and vouchers, and either shows
 * WareneingangEditPosition or takes its result directly, inserting the result at the top of
 * lWareneingangVorschau. After each change, the preview is rebound and the footer OK button is
 * enabled only while the preview has rows. The two Leave helpers detach and reattach the same six
 * handlers and belong together as a pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CYLATRO.Framework.Core.Tools.Linq;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Forms.WarenLagerVerwaltung.Properties;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Taxes.Types;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;

public partial class Wareneingang : cylatroForm, ILocalizable
{
	/// <summary>
	/// Removes the Leave handlers of the six input controls. Removing a handler that is not
	/// attached does nothing, so calling this twice is harmless.
	/// </summary>
	private void kickAllLeaveEvents()
	{
		dtpLieferdatum.Leave -= dtpLieferdatum_Leave;
		tbGutschrift.Leave -= tbGutschrift_Leave;
		tbBestellnummer.Leave -= tbBestellnummer_Leave;
		tbArtNr.Leave -= tbArtNr_Leave;
		tbLieferscheinNr.Leave -= tbLieferscheinNr_Leave;
		tbLieferant.Leave -= tbLieferant_Leave;
	}

	/// <summary>
	/// Each call adds one more subscription. Calling it without a preceding kickAllLeaveEvents
	/// makes every handler run twice per Leave.
	/// </summary>
	private void ReAboAllLeaveEvents()
	{
		dtpLieferdatum.Leave += dtpLieferdatum_Leave;
		tbGutschrift.Leave += tbGutschrift_Leave;
		tbBestellnummer.Leave += tbBestellnummer_Leave;
		tbArtNr.Leave += tbArtNr_Leave;
		tbLieferscheinNr.Leave += tbLieferscheinNr_Leave;
		tbLieferant.Leave += tbLieferant_Leave;
	}

	/// <summary>
	/// fügt der Lieferung ein Objekt hinzu.
	/// Durch das Lagern muss anderer Logik gefolgt werden. Ist ein Objekt ein Umlager-Pendant wird
	/// es nicht addiert sondern kommt beim Bearbeitungsvorgang dazu Wenn zwei gleiche Umlager Objekte in
	/// der Lieferung aufgenommen werden, fliegt der Artikel aus dem Lieferschein raus -> wurde nicht abgefangen
	/// </summary>
	/// <param name="position"></param>
	private bool AddObject(cylatroObject position)
	{
		// Stays true unless the first dialog is cancelled. Positions that the filters below skip
		// still return true without being added.
		bool returnbool = true;
		// Partial quantity articles are refused with a warning. Returning false makes the checked
		// loop in addAuswahl stop at this article.
		if (position.GetInt32OrDefault("nIstTeilmengenArtikel", 0) != 0)
		{
			var positionName = position.GetStringOrDefault("cArtikelbezeichnung", string.Empty);
			var positionArtNr = position.GetStringOrDefault("cArtNr", string.Empty);
			this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(CultureInfo.CurrentCulture, BestandsveraenderungenResources.Wareneingang_Fehler_Teilmengenartikel, positionName, positionArtNr), null, MessageBoxButton.OK, MessageBoxIcon.Warning);
			return false;
		}

		// A relocation position is dropped when the preview already holds the same kArtikel. The
		// values are compared with Equals on boxed objects, so they match only when their types
		// match.
		if (position.GetInt32OrDefault("IstUmlagerung", -1) == 1
			&& lWareneingangVorschau.Any(o => Equals(o.GetValueOrDefault("kArtikel", null), position.GetValueOrDefault("kArtikel", null))))
		{
			return false;
		}
		if (!position.memberExists("kGebinde"))
		{
			position.addOrSetMember("kGebinde", "0");
		}

		if (position.GetInt32OrDefault("kArtikel", 0) > 0)
		{
			// For relocation positions with a zero purchase price, the article's own fEKNetto is
			// used, but only when it is positive.
			if (position.GetDecimalOrDefault("fEKNetto") == 0M)
			{
				var istUmlager = position.GetInt32OrDefault("IstUmlagerung", -1);
				var myArt = new jallaZa((int)position.GetValueOrDefault("kArtikel", null));
				if (istUmlager == 1 && myArt.fEKNetto > 0)
				{
					position.SetValue("fEKNetto", myArt.fEKNetto);
				}
			}
		}
		// In order or supplier mode, only positions with nNichtUebernommen above zero pass. A
		// missing member defaults to -1 and is therefore skipped. All other modes pass this check.
		if (
			((rbBestellung.Checked || rbLieferant.Checked) && position.GetDoubleOrDefault("nNichtUebernommen", -1) > 0)
			||
			(!rbBestellung.Checked && !rbLieferant.Checked)
		)
		{
			// Credit note mode applies the same rule on remaining quantity; the other modes pass.
			if (
				(rbGutschrift.Checked && position.GetDoubleOrDefault("nNichtUebernommen", -1) > 0)
				||
				(!rbGutschrift.Checked)
			)
			{
				// Positions without a delivery note position always pass. With one, they pass only
				// while a quantity remains. Example: kLieferscheinPos 7 with nNichtUebernommen 0
				// is skipped, and the method returns true.
				if (
						(position.GetInt32OrDefault("kLieferscheinPos", -1) <= 0)
						||
						position.GetDoubleOrDefault("nNichtUebernommen", -1) > 0
					)
				{
					using var editFrm = new WareneingangEditPosition();

					var myArt = new jallaZa(position.GetInt32OrDefault("kArtikel", -1));
					#region Vorbelegung Seriennummern bei Gutschriften
					// Numbering continues across both sources. For example, two serials from the
					// credit note get 1 and 2, and two vouchers then get 3 and 4.
					var posNo = 1;
					var seriennummern = new cylatroObjectList<cylatroObject>();
					if (position.GetInt32OrDefault("kGutschriftPos", -1) > 0
							&& myArt.cLagerArtikel.ToUpper() == "Y")
					{
						var lagerartikelliste = new bririLiaList();
						lagerartikelliste.fillFromGutschriftPos(position.GetInt32OrDefault("kGutschriftPos", -1));
						foreach (var la in lagerartikelliste)
						{
							var sn = new cylatroObject();
							sn.addOrSetMember("nNummer", posNo.ToString());
							sn.addOrSetMember("cSeriennummer", la.cSeriennr);
							sn.addOrSetMember("cBeschreibung1", la.cBeschreibung1);
							sn.addOrSetMember("cBeschreibung2", la.cBeschreibung2);
							seriennummern.Add(sn);
							posNo++;
						}
					}
					// When vouchers are registered for the article, each one becomes a serial row
					// and nMenge is overwritten with the voucher count.
					if (myArt.kArtikel > 0 && _vouchers.TryGetValue(new ArtikelKey(myArt.kArtikel), out IList<IVoucher> vouchers) && vouchers != null)
					{
						foreach (var voucher in vouchers)
						{
							var sn = new cylatroObject();
							sn.addOrSetMember("nNummer", posNo.ToString());
							sn.addOrSetMember("cSeriennummer", voucher.CustomKey.CustomId);
							sn.addOrSetMember("cBeschreibung1", voucher.Batch);
							sn.addOrSetMember("cBeschreibung2", string.Empty);
							seriennummern.Add(sn);
							posNo++;
						}

						position.SetValue("nMenge", vouchers.Count);
					}
					// Tag is set only when at least one serial row exists; otherwise the existing
					// Tag is left unchanged.
					if (seriennummern.Count > 0)
					{
						position.Tag = seriennummern;
					}
					#endregion
					// The dialog type follows the active mode. In free receipt mode, a position
					// that already has a delivery note position is opened as a stock re-posting.
					if ((rbBestellung.Checked || rbLieferant.Checked))
					{
						editFrm.initialize(WareneingangEditPosition.WareneingangEditPositionTyp.Bestellung, position, false);
					}
					if (rbGutschrift.Checked)
					{
						editFrm.initialize(WareneingangEditPosition.WareneingangEditPositionTyp.Gutschrift, position, false);
					}

					if (rbFreierEingang.Checked)
					{
						editFrm.initialize(
							(position.GetInt32OrDefault("kLieferscheinPos", -1) > 0) ? WareneingangEditPosition.WareneingangEditPositionTyp.LagerNachbuchung : WareneingangEditPosition.WareneingangEditPositionTyp.FreierWareneingang,
							position, false);
					}

					// Bestellhinweis
					bool istAbgeschlossen = false;
					string bestellHinweis = string.Empty;
					// Reads the hint and order status from the linked supplier order position.
					// istAbgeschlossen is true when the order's nStatus equals 650.
					if (position.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0)
					{
						var bestellposition = new cylatroLieferantenbestellungpos(position.GetInt32OrDefault("kLieferantenBestellungPos", -1));
						bestellHinweis = bestellposition.cHinweis;
						istAbgeschlossen = (int)bestellposition.Lieferantenbestellung.nStatus == 650;
					}

					// Because && binds tighter than ||, free receipt mode shows the dialog
					// regardless of the status check. Otherwise the dialog opens only for
					// best-before, batch or stock articles whose order is not at status 650. In
					// every case the position must have no delivery note position.
					if (((myArt.nMHD > 0 || myArt.nCharge > 0 || myArt.cLagerArtikel.ToUpper() == "Y") && !istAbgeschlossen || rbFreierEingang.Checked)
						&& position.GetInt32OrDefault("kLieferscheinPos", -1) <= 0)
					{
						if (bestellHinweis.Length > 0)
						{
							editFrm.SetInitHint(bestellHinweis);
						}
						// Cancelling marks FirstDialogCanceled and returns false, which ends the
						// checked loop in addAuswahl.
						if (editFrm.ShowDialog() == DialogResult.OK)
						{
							var editpos = editFrm.PositionAfterEdit;
							if (editpos is { })
							{
								// A quantity of zero or less is discarded without adding anything.
								if (editpos.GetDoubleOrDefault("nMenge") > 0)
								{
									var hinweis = editpos.GetStringOrDefault("cHinweis", string.Empty);
									if (hinweis != null && hinweis.Trim().Length > 0)
										editpos.addOrSetMember("cKommentar", hinweis);
									// The unit name comes from the standard language. FirstOrEmpty
									// yields an empty entry when the article has none.
									var rEinheit = cylatroEinheitspracheList.FindByArtikelUndSprache(editpos.GetInt32OrDefault("kArtikel", 0), cylatroSpracheusedList.Standard.kSprache).FirstOrEmpty();
									var cEinheit = rEinheit.cName;
									editpos.addOrSetMember("cEinheit", cEinheit);
									// Inserting at index 0 keeps the newest position at the top of
									// the preview.
									lWareneingangVorschau.Insert(0, editpos);
									// Reduces the remaining quantity by the entered amount. For
									// example, 10 open with 4 entered leaves 6, so the same
									// position can pass the filters again.
									if (position.GetDoubleOrDefault("nNichtUebernommen", -1) > 0)
									{
										position.SetValue("nNichtUebernommen", position.GetDoubleOrDefault("nNichtUebernommen", -1) - editpos.GetDoubleOrDefault("nMenge", -1));
									}
								}
							}
						}
						else
						{
							returnbool = false;
							FirstDialogCanceled = true;
						}
					}
					else
					{
						// Without showing the dialog, PositionAfterEdit after initialize is used
						// as it is, and the order hint becomes its comment.
						var editpos = editFrm.PositionAfterEdit;
						if (editpos is { })
						{
							if (editpos.GetDoubleOrDefault("nMenge") > 0)
							{
								if (bestellHinweis.Length > 0)
								{
									editpos.addOrSetMember("cKommentar", bestellHinweis);
								}
								var rEinheit = cylatroEinheitspracheList.FindByArtikelUndSprache(editpos.GetInt32OrDefault("kArtikel", 0), cylatroSpracheusedList.Standard.kSprache).FirstOrEmpty();
								var cEinheit = rEinheit.cName;
								editpos.addOrSetMember("cEinheit", cEinheit);
								lWareneingangVorschau.Insert(0, editpos);
								if (position.GetDoubleOrDefault("nNichtUebernommen", -1) > 0)
								{
									position.SetValue("nNichtUebernommen", position.GetDoubleOrDefault("nNichtUebernommen", -1) - editpos.GetDoubleOrDefault("nMenge", -1));
								}
							}
						}
					}
				}
			}
		}
		#region An dieser Stelle wird der Button für den nächsten Schritt nach Positionsinsert aktiviert/deaktivert
		// Enables OK only when the preview contains rows, even when nothing was added in this
		// call.
		if (lvWareneingangVorschau.Items.Count > 0)
		{
			cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = true;
		}
		else
		{
			cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = false;
		}
		#endregion
		return returnbool;
	}

	/// <summary>
	///     Alle in der Auswahl markierter Artikel in die Lieferung hinzufügen
	/// </summary>
	private void addAuswahl(bool bDoubleClick = false)
	{
		// The selected combo item's Value is parsed as the warehouse key and loaded to get its key
		// and name.
		var li = (cylatroComboBoxItemAmazon)cbLager.SelectedItem;
		var wl = new cylatroWarenlager();
		wl.fillFromDB(int.Parse(li.Value));
		var kWarenlager = wl.kWarenLager;
		var lieferantenbestellungErstellt = false;
		if (rbFreierEingang.Checked)
		{
			var hasUnfinishedLieferanten = string.Empty;
			// The message text accumulates over all selected articles and is shown in one question
			// after all of them are collected.
			foreach (var o in lAuswahl)
			{
				var lieferantenBestellungList = new cylatroLieferantenbestellungList();
				lieferantenBestellungList.FillWithArtikel(o.GetInt32OrDefault("kArtikel", -1));
				if (lieferantenBestellungList.Count > 0)
				{
					hasUnfinishedLieferanten += string.Format(Properties.WarenLagerVerwaltungResources.Wareneingang_addAuswahl_, o.GetStringOrDefault("cArtNr", string.Empty), o.GetStringOrDefault("cArtikelbezeichnung", string.Empty));
					foreach (var lb in lieferantenBestellungList)
					{
						hasUnfinishedLieferanten += string.Format(Properties.WarenLagerVerwaltungResources.Wareneingang_addAuswahl_Lieferant, lb.Lieferant.cFirma, lb.cEigeneBestellnummer);
					}
				}
			}

			// The question is asked only when open orders were found and no delivery notes are
			// present. Answering Yes skips adding any position; No, or no question, continues.
			if (hasUnfinishedLieferanten.Length > 0 && !Lieferscheine.Any() && this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(string.Format(Properties.WarenLagerVerwaltungResources.Wareneingang_addAuswahl_lieferantenbestellung, hasUnfinishedLieferanten), null, MessageBoxButton.YesNo, MessageBoxIcon.Question) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
			{
				lieferantenbestellungErstellt = true;
			}
		}
		if (!lieferantenbestellungErstellt)
		{
			var lPos2Drag = new List<cylatroObject>();
			// On double click only a single selected row is added. Its AddObject result is
			// ignored, so it is queued for reselection even when it was refused.
			if (bDoubleClick)
			{
				if (lvAuswahl.SelectedCYLATROObjects.Count == 1)
				{
					var pos = lvAuswahl.SelectedCYLATROObjects[0];
					pos.addOrSetMember("kWarenlager", kWarenlager.ToString());
					pos.addOrSetMember("cLager", wl.cName);
					AddObject(pos);
					lPos2Drag.Add(pos);
				}
			}
			else
			{
				if (lvAuswahl.CheckedCYLATROObjects.Count > 0)
				{
					// Each checked position gets the warehouse key and name before AddObject. The
					// loop stops at the first refusal, and positions added before it stay in the
					// preview.
					foreach (var pos in lvAuswahl.CheckedCYLATROObjects)
					{
						pos.addOrSetMember("kWarenlager", kWarenlager.ToString());
						pos.addOrSetMember("cLager", wl.cName);

						if (!AddObject(pos))
						{
							break;
						}
						lPos2Drag.Add(pos);
					}
				}
			}
			// Both lists are rebound so the views show the changed quantities and the new preview
			// rows.
			lvAuswahl.setDataObjectList(lAuswahl, false);
			lvWareneingangVorschau.setDataObjectList(lWareneingangVorschau, true);
			//ab hier die selektierten Positionen der Vorschau suchen und selektieren
			// id holen (entweder aus dem Array oder dem CYLATROObject)
			foreach (var pos in lPos2Drag)
			{
				// Preview rows are reselected by article key, so every row of that article in the
				// preview is selected.
				var artikelId = (int)pos.GetValue("kArtikel", typeof(int));
				lvWareneingangVorschau.Select("kArtikel", artikelId);
			}
		}

		#region An dieser Stelle wird der Button für den nächsten Schritt nach Positionsinsert aktiviert/deaktivert
		if (lvWareneingangVorschau.Items.Count > 0)
		{
			cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = true;
		}
		else
		{
			cylatroDialogFooter1.getButton(cylatroFooterType.Ok).Enabled = false;
		}
		#endregion
		// Runs after the button update; the false argument is passed through unchanged.
		clearAddedPositions(false);
		// In free receipt mode, focus returns to the article number box with its text selected for
		// the next entry.
		if (rbFreierEingang.Checked)
		{
			tbArtNr.Focus();
			tbArtNr.SelectAll();
		}
	}

	/// <summary>
	/// Ausgewählte Position(en) der Vorschau bearbeiten
	/// </summary>
	private void EditWareneingangPosition()
	{
		if (lvWareneingangVorschau.SelectedCYLATROObjects.Any())
		{
			foreach (var selectedObj in lvWareneingangVorschau.SelectedCYLATROObjects)
			{
				// Rows that come from a delivery note position cannot be edited. Each such row
				// shows its own message.
				if (selectedObj.GetInt32OrDefault("kLieferscheinPos", -1) <= 0)
				{
					// The index is taken within the whole preview list, and after rebinding it is
					// used to reselect the edited row.
					var pos = lvWareneingangVorschau.IndexOf(selectedObj);
					using (var editFrm = new WareneingangEditPosition())
					{
						// The dialog type is chosen by priority: an order position first, then a
						// credit note position, otherwise free receipt. The true argument opens
						// the dialog in edit mode.
						if (selectedObj.GetInt32OrDefault("kLieferantenBestellungPos", -1) > 0)
						{
							editFrm.initialize(WareneingangEditPosition.WareneingangEditPositionTyp.Bestellung, selectedObj, true);
						}
						else if (selectedObj.GetInt32OrDefault("kGutschriftPos", -1) > 0)
						{
							editFrm.initialize(WareneingangEditPosition.WareneingangEditPositionTyp.Gutschrift, selectedObj, true);
						}
						else
						{
							editFrm.initialize(WareneingangEditPosition.WareneingangEditPositionTyp.FreierWareneingang, selectedObj, true);
						}

						if (editFrm.ShowDialog() == DialogResult.OK)
						{
							// The list is rebound only on OK, but the stored row is reselected in
							// either case.
							lvWareneingangVorschau.setDataObjectList(lWareneingangVorschau, true);
						}
						lvWareneingangVorschau.getLVI(pos).Selected = true;
					}
				}
				else
				{
					this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Properties.WarenLagerVerwaltungResources.Wareneingang_editWareneingangPosition_Beim_Löschen_von_Lieferscheinen_können_Positionen_nur_eingebucht_und_nicht_bearbeitet_werden_);
				}
			}
		}
		else
		{
			this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Properties.WarenLagerVerwaltungResources.Wareneingang_editWareneingangPosition_Sie_müssen_zunächst_EINEN_gewünschten_Artikel_zur_Bearbeitung_auswählen___markieren_);
		}

		// Refreshes the selection list after all selected rows have been handled.
		refreshAuswahl(false);
	}
}
