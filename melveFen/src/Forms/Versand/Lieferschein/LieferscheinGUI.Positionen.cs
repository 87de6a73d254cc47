/*
 * Handles the events of the open-order position list on the delivery note form. Selecting a single
 * row shows that position's serial numbers and stock withdrawals, which are kept in
 * LieferscheinSeriennummern and LieferscheinWarenLagerAusgaenge and keyed by kBestellPos.
 * Double-clicking under header 7 opens a combo box of storage bins that have stock. The edit-begin
 * handler decides per column whether an inline edit may proceed. For header 5 it cancels the
 * inline edit and runs the LieferscheinGuiMHD_Charge_SR dialog instead, then writes quantity,
 * serial numbers and withdrawals back into the position and both dictionaries, which AfterSelect
 * later reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime;

using mellaRel;
using privaNix;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using lormeDor;
using lanvaFen;
using melveFen.Forms.Mail;

namespace melveFen.Forms.Versand.Lieferschein {
	public partial class LieferscheinGUI : cylatroForm {

		#region EVENTS

		/// <summary>
		/// Fills both detail lists only when exactly one row is selected. With no row or several
		/// rows selected, both lists are reset to empty, so data from an earlier row never stays on
		/// screen.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		void LVProductList_AfterSelect( object c, EventArgs e ) {
			if (this.lvOffeneAuftragsPos.SelectedIndices.Count == 1) {
				ListViewItem lvi = lvOffeneAuftragsPos.getLVI( this.lvOffeneAuftragsPos.SelectedIndices[0] );
				// A fresh position object is filled from the row's Tag just to read its
				// kBestellPos, the key into both dictionaries.
				cylatroLieferscheinpos pos = new cylatroLieferscheinpos();
				pos.fillFromCylatroObject( (cylatroObject)lvi.Tag );
				// A position that has never been through the dialog has no entry, so it shows an
				// empty list instead of failing the lookup.
				if (this.LieferscheinSeriennummern.ContainsKey( pos.kBestellPos ))
					this.LVSNList.setDataObjectList( this.LieferscheinSeriennummern[pos.kBestellPos] );
				else
					this.LVSNList.setDataObjectList( new bririLiaList() );
				if (this.LieferscheinWarenLagerAusgaenge.ContainsKey( pos.kBestellPos ))
					this.LVWarenlagerausgaenge.setDataObjectList( this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] );
				else
					this.LVWarenlagerausgaenge.setDataObjectList( new cylatroObjectList<cylatroObject>() );
			} else {
				this.LVSNList.setDataObjectList( new bririLiaList() );
				this.LVWarenlagerausgaenge.setDataObjectList( new cylatroObjectList<cylatroObject>() );
			}
		}
		/// <summary>
		/// Reacts only to column header 7. Clicks on other columns, on empty space, or on rows
		/// whose Tag is not a cylatroObject do nothing.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		void LVProductList_MouseDoubleClick( object c, MouseEventArgs e ) {
			ListViewItem item;
			// GetSubItemAt returns the column index under the mouse and hands back the row through
			// item, which stays null outside any row.
			int subitemIndex = this.lvOffeneAuftragsPos.GetSubItemAt( e.X, e.Y, out item );
			if (item != null && item.Tag is cylatroObject) {
				cylatroListViewExHeader TypeHeader = this.lvOffeneAuftragsPos.GetHeaderByIndex( subitemIndex );
				if (TypeHeader.HeaderID == 7) {
					cylatroLieferscheinpos myLieferscheinPos = (cylatroLieferscheinpos)item.Tag;
					cylatroListViewExFilterComboBox comboBox = (cylatroListViewExFilterComboBox)TypeHeader.EditControl;
					// A Nachnahme delivery note gets the message instead of the editor. A null
					// EditControl on a non-Nachnahme note does nothing at all.
					if (comboBox != null && !this.oLieferschein.IstVersandartNachnahme) {
						// Only bins with fAnzahlVerfuegbar above zero are offered. The bin name
						// serves as both the text and the value of each item.
						foreach (cylatroWarenlagerplatzartikel Wplatzartikel in myLieferscheinPos.WarenlagerplatzartikelList.Where( x => x.fAnzahlVerfuegbar > 0 )) {
							cylatroComboBoxFilterItem comboBoxItem = new cylatroComboBoxFilterItem(
								Wplatzartikel["cWarenlagerplatz", true], Wplatzartikel["cWarenlagerplatz", true]
							);
							comboBox.Items.Add( comboBoxItem );
						}
						this.lvOffeneAuftragsPos.StartEditing( comboBox, item, subitemIndex, true );
					} else if (this.oLieferschein.IstVersandartNachnahme) {
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBoxIcon icon = MessageBoxIcon.Asterisk;
						cylatroMessageBox.Show( "Lieferscheine welche zu einer Versandart mit Nachnahme gehören, können nicht gebucht werden.", buttons, icon, MessageBoxDefaultButton.Button1 );
					}
				}
			}
		}
		/// <summary>
		/// Decides per column whether an inline edit may begin. Header 7 chooses a bin, and header
		/// 5 sets the quantity through the dialog. Any other column is cancelled unless it is named
		/// cWarenlagerplatzDummy. The list is reloaded at the end unless an early return skips that
		/// step.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		void LVProduktlist_SubItemEditBegins( object c, cylatroSubItemEventArgs e ) {
			cylatroLieferscheinpos pos = (cylatroLieferscheinpos)e.Object;
			if (e.Header.HeaderID == 7) {
				if (e.Header.EditControl is cylatroListViewExFilterComboBox) {
					// Only CYLATRO positions may pick a storage bin later; every other supplier
					// cancels the edit.
					if (pos["cLieferant", true] == "CYLATRO") {
						cylatroListViewExFilterComboBox comboBox = (cylatroListViewExFilterComboBox)e.Header.EditControl;
						// The items are rebuilt on every edit so they match the current stock of
						// this particular position.
						comboBox.Items.Clear();
						foreach (cylatroWarenlagerplatzartikel Wplatzartikel in pos.WarenlagerplatzartikelList.Where( x => x.fAnzahlVerfuegbar > 0 )) {
							if (Wplatzartikel.fAnzahlVerfuegbar > 0) {
								cylatroComboBoxFilterItem comboBoxItem = new cylatroComboBoxFilterItem(
									Wplatzartikel["cWarenlagerplatz", true], Wplatzartikel["cWarenlagerplatz", true]
								);
								comboBox.Items.Add( comboBoxItem );
							}
						}
						// The first bin is preselected. With no bin in stock, the edit is
						// cancelled and the user is told why.
						if (comboBox.Items.Count > 0)
							comboBox.SelectedIndex = 0;
						else {
							e.Cancel = true;
							cylatroMessageBox.Show( "Es steht leider kein Lagerbestand zur Verfügung für diese Position.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1 );
						}
					} else {
						e.Cancel = true;
						cylatroMessageBox.Show( "Sie können nur Lagerartikel später auswählen.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1 );
					}
				}
			} else if (e.Header.HeaderID == 5) {
				// Non-CYLATRO positions without a kWarenlager must get a warehouse first, unless
				// the supplier is "ERP Variationsnr". The return skips the list refresh at the
				// end.
				if (pos["cLieferant", true] != "CYLATRO" && pos.getInt( "kWarenlager", false ) == 0 && pos["cLieferant", true] != "ERP Variationsnr") {
					e.Cancel = true;
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					MessageBoxIcon icon = MessageBoxIcon.Hand;
					cylatroMessageBox.Show( "Bitte vergeben Sie zuvor ein korrektes Warenlager.", buttons, icon, MessageBoxDefaultButton.Button1 );
					return;
				} else if (pos["cLieferant", true] == "CYLATRO" || pos.getInt( "cMHDBetrag", false ) > 0 || pos.getInt( "cSeriennummernBetrag", false ) > 0 || (pos.getInt( "fPackeinheit", false ) > 0 && (pos.getInt( "fMenge", false ) > 0 || pos.getInt( "fAnzahl_Stueckliste", false ) > 0))) {
					e.Cancel = true; //onedit canceln (wie im Auftragsscanner)
					// kStueckliste 0 means a single article handled by one dialog. Otherwise the
					// else branch opens a dialog per qualifying component.
					if (pos.getInt( "kStueckliste", false ) == 0) {
						if (pos.getDouble( "fAnzahl", false ) > 0.0) {
							using (LieferscheinGuiMHD_Charge_SR MHDForm = new LieferscheinGuiMHD_Charge_SR( pos )) {
							// For CYLATRO positions, the serial numbers chosen earlier are handed
							// to the dialog so reopening it keeps the previous selection.
							if (pos["cLieferant", true] == "CYLATRO" && LieferscheinSeriennummern.ContainsKey( pos.kBestellPos ))
								MHDForm.SerienNummernAusgewählt = LieferscheinSeriennummern[pos.kBestellPos];
							// Closing the dialog without OK leaves the quantity and both lists
							// unchanged.
							if (MHDForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
								// The result is kept only if the position quantity is still 0 or
								// equals the delivered amount. For example, with fAnzahl 5,
								// Ausgeliefert 5 is accepted but Ausgeliefert 3 clears everything
								// in the branch below.
								if (pos.fAnzahl == 0.0 || pos.fAnzahl == MHDForm.Ausgeliefert) {
									if (MHDForm.Ausgeliefert > 0.0) {
										pos.fAnzahl = MHDForm.Ausgeliefert;
										this.LieferscheinSeriennummern[pos.kBestellPos] = MHDForm.SerienNummernAusgewählt;
										LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = MHDForm.lChargenMHDsAktiv;
										// Each serial number is stamped with this position's
										// kBestellPos so it can be traced back to the position.
										foreach (bririLia lArtikel in LieferscheinSeriennummern[pos.kBestellPos])
											lArtikel.kBestellPos = pos.kBestellPos;
										pos.SeriennummernNurFuerDenAltenLieferschein = LieferscheinSeriennummern[pos.kBestellPos];
										pos.WarenLagerAusgaengeAlt = LieferscheinWarenLagerAusgaenge[pos.kBestellPos];
									} else {
										pos.fAnzahl = 0;
										LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
										LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
										pos.SeriennummernNurFuerDenAltenLieferschein = new bririLiaList();
										pos.WarenLagerAusgaengeAlt = new cylatroWarenlagerausgangList();
										e.Cancel = true;
										return;
									}
								} else {
									pos.fAnzahl = 0;
									LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
									LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
									pos.SeriennummernNurFuerDenAltenLieferschein = new bririLiaList();
									pos.WarenLagerAusgaengeAlt = new cylatroWarenlagerausgangList();
									e.Cancel = true;
									return;
								}
							}
							}
						} else {
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							MessageBoxIcon icon = MessageBoxIcon.Hand;
							cylatroMessageBox.Show( "Anzahl darf nicht 0 sein.", buttons, icon, MessageBoxDefaultButton.Button1 );
						}
					} else {//Stueckliste
						// A Stückliste can only be delivered when fPackeinheit is positive.
						// Otherwise the message further down is shown.
						if (pos.getDouble( "fPackeinheit", false ) > 0) {
							// Both dictionary entries are created if missing, because the loop
							// below indexes them directly.
							if (!LieferscheinSeriennummern.ContainsKey( pos.kBestellPos ))
								LieferscheinSeriennummern.Add( pos.kBestellPos, new bririLiaList() );
							if (!LieferscheinWarenLagerAusgaenge.ContainsKey( pos.kBestellPos ))
								LieferscheinWarenLagerAusgaenge.Add( pos.kBestellPos, new cylatroWarenlagerausgangList() );
							// The position's withdrawals are rebuilt from scratch on each edit,
							// while serial numbers already in the dictionary are kept and merged.
							pos.WarenLagerAusgaengeAlt = new cylatroWarenlagerausgangList();
							pos.SeriennummernNurFuerDenAltenLieferschein = new bririLiaList();
							cylatroBestellstuecklisteList Bstuecklisten = new cylatroBestellstuecklisteList();
							// Loads this position's components in nSort order and skips rows whose
							// kArtikel is 0.
							Bstuecklisten.fillListFromDB( "SELECT * FROM tBestellstueckliste WHERE kBestellpos=" + pos.getInt( "kStueckliste", false ) + " AND kBestellPosFrei=" + pos.kBestellPos + " AND kArtikel != 0 ORDER BY nSort" );
							foreach (cylatroBestellstueckliste sLPos in Bstuecklisten) {
								// Components with MHD or Charge amounts, or with supplier CYLATRO,
								// each open their own dialog. All other components are handled in
								// the else branch.
								if (sLPos.getInt( "nMHDBetrag", false ) > 0 || sLPos.getInt( "nChargeBetrag", false ) > 0 || sLPos["cLieferant", true] == "CYLATRO") {
									using (LieferscheinGuiMHD_Charge_SR MHDForm = new LieferscheinGuiMHD_Charge_SR( pos, sLPos )) {
									// Only the serial numbers belonging to this component's
									// kArtikel are preselected, filtered out of the position's
									// combined list.
									if (sLPos["cLieferant", true] == "CYLATRO") {
										MHDForm.SerienNummernAusgewählt = new bririLiaList();
										foreach (bririLia lagArt in this.LieferscheinSeriennummern[pos.kBestellPos]) {
											if (lagArt.kArtikel == sLPos.kArtikel)
												MHDForm.SerienNummernAusgewählt.Add( lagArt );
										}
									}
									if (MHDForm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
										// Once a component has set fAnzahl, every later component
										// must deliver the same amount. For example, a first
										// dialog returning 3 sets fAnzahl to 3, and a second
										// returning 2 resets the whole position.
										if (pos.fAnzahl != 0.0 && MHDForm.Ausgeliefert != pos.fAnzahl) {
											MessageBoxButtons buttons = MessageBoxButtons.OK;
											MessageBoxIcon icon = MessageBoxIcon.Hand;
											cylatroMessageBox.Show( "Menge im MHD- /Chargen- / Seriennummerdialog stimmt nicht mit der bestellten Menge überein!", buttons, icon, MessageBoxDefaultButton.Button1 );
											pos.fAnzahl = 0;
											this.LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
											this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
											pos.WarenLagerAusgaengeAlt = this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos];
											pos.SeriennummernNurFuerDenAltenLieferschein = this.LieferscheinSeriennummern[pos.kBestellPos];
											e.Cancel = true;
											return;
										} else if (MHDForm.Ausgeliefert < pos.fAnzahl) {
											MessageBoxButtons buttons = MessageBoxButtons.OK;
											MessageBoxIcon icon = MessageBoxIcon.Hand;
											cylatroMessageBox.Show( "Menge im MHD- /Chargen- / Seriennummerdialog ist kleiner als die bestellten Anzahl!", buttons, icon, MessageBoxDefaultButton.Button1 );
											pos.fAnzahl = 0;
											this.LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
											this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
											pos.WarenLagerAusgaengeAlt = this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos];
											pos.SeriennummernNurFuerDenAltenLieferschein = this.LieferscheinSeriennummern[pos.kBestellPos];
											e.Cancel = true;
											return;
										} else {
											// The first dialog, when fAnzahl is still 0, decides
											// the quantity for the whole Stückliste.
											pos.fAnzahl = MHDForm.Ausgeliefert;
											if (pos.fAnzahl > 0.0) {
												bool exist;
												// Serial numbers are merged by kLagerArtikel, so
												// reopening the dialog adds no second entry for a
												// stock item already listed.
												foreach (bririLia lArtikel in MHDForm.SerienNummernAusgewählt) {
													exist = false;
													foreach (bririLia lAlt in this.LieferscheinSeriennummern[pos.kBestellPos]) {
														if (lArtikel.kLagerArtikel == lAlt.kLagerArtikel) {
															exist = true;
															break;
														}
													}
													if (!exist)
														this.LieferscheinSeriennummern[pos.kBestellPos].Add( lArtikel );
												}
												// Each active withdrawal is copied into a new
												// cylatroWarenlagerausgang before it is added to the
												// position.
												foreach (cylatroWarenlagerausgang lcmAlt in MHDForm.lChargenMHDsAktiv) {
													cylatroWarenlagerausgang lcmNeu = new cylatroWarenlagerausgang();
													lcmNeu.fillFromCylatroObject( lcmAlt );
													pos.WarenLagerAusgaengeAlt.Add( lcmNeu );
												}
											} else if (pos.fAnzahl <= 0) {
												pos.fAnzahl = 0;
												this.LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
												this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
												pos.WarenLagerAusgaengeAlt = this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos];
												pos.SeriennummernNurFuerDenAltenLieferschein = this.LieferscheinSeriennummern[pos.kBestellPos];
												return;
											}
										}
									} else {
										// Cancelling any component dialog resets the whole
										// position, unlike the single-article case, where
										// cancelling changes nothing.
										pos.fAnzahl = 0;
										this.LieferscheinSeriennummern[pos.kBestellPos] = new bririLiaList();
										this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = new cylatroWarenlagerausgangList();
										pos.WarenLagerAusgaengeAlt = this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos];
										pos.SeriennummernNurFuerDenAltenLieferschein = this.LieferscheinSeriennummern[pos.kBestellPos];
										return;
									}
									}
								} else {
									// Components without a dialog get a placeholder withdrawal
									// only if their supplier is CYLATRO, and at most one per
									// kArtikel.
									bool exist = false;
									foreach (cylatroWarenlagerausgang lAlt in pos.WarenLagerAusgaengeAlt) {
										if (lAlt.kArtikel == sLPos.kArtikel) {
											exist = true;
											break;
										}
									}
									if (!exist && sLPos["cLieferant", true] == "CYLATRO") {
										cylatroWarenlagerausgang lcmNeu = new cylatroWarenlagerausgang();
										lcmNeu.kArtikel = sLPos.kArtikel;
										lcmNeu.addOrSetMember( "fAnzahlProEinheit", sLPos.fAnzahl.ToString(), System.Data.SqlDbType.Float );
										// The value -1 marks a placeholder whose total is filled
										// in after the loop, once the position quantity is known.
										lcmNeu.fAnzahl = -1.0;
										lcmNeu.dErstellt = DateTime.Now;
										lcmNeu.kLieferscheinPos = pos.kBestellPos;
										pos.WarenLagerAusgaengeAlt.Add( lcmNeu );
									}
								}
							}
							// Publishes the collected serial numbers and withdrawals so
							// AfterSelect shows them for this position.
							pos.SeriennummernNurFuerDenAltenLieferschein = this.LieferscheinSeriennummern[pos.kBestellPos];
							this.LieferscheinWarenLagerAusgaenge[pos.kBestellPos] = pos.WarenLagerAusgaengeAlt;
							// Only placeholders are recomputed as per-unit amount times position
							// quantity. For example, fAnzahlProEinheit 2 with fAnzahl 3 gives 6.
							foreach (cylatroWarenlagerausgang lWAE in pos.WarenLagerAusgaengeAlt) {
								if (lWAE.fAnzahl != -1)
									continue;
								lWAE.fAnzahl = lWAE.getDouble( "fAnzahlProEinheit", false ) * pos.fAnzahl;
							}
						} else {
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							MessageBoxIcon icon = MessageBoxIcon.Hand;
							cylatroMessageBox.Show( "Der Kunde hat keine Packeinheit im Shop hinterlegt. Sie können keine Stückliste liefern!", buttons, icon, MessageBoxDefaultButton.Button1 );
						}
					}
				}
			} else if (e.Header.Name != "cWarenlagerplatzDummy") {
				e.Cancel = true;
			}
			// Reloads the list from PositionenOffen so changed quantities show. The early returns
			// above skip this reload.
			this.lvOffeneAuftragsPos.setDataObjectList( oLieferschein.PositionenOffen );
		}
		#endregion
	}
}
