/*
 * Handles the events of the packing screen: picklist input, loading an order into a pack list,
 * article scans and scan codes, adding and removing parcels, choosing the shipping method and
 * starting the packing. A picklist entry goes from tbPickliste_KeyDown to berechnePickliste and
 * then to setPicklistenAuswahlState(false). That step builds oGlobalBestellungsPackListe, resolves
 * a split order, checks the order, takes the shipping lock and switches the view to packing. Most
 * handlers read or replace that shared pack list, the Pakete collection and the visibility
 * properties. btVerpacken_Click runs the packing on a background task and resets the view on the
 * UI thread afterwards.
 */
using JetBrains.Annotations;
using melveFen;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Properties;
using WMS.Views.Intern;

namespace WMS.Views.WA
{
	/// <summary>
	///     EazyShipping2.xaml.cs
	/// </summary>
	public partial class EazyShipping2 : ModalUserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// With true, the default, it shows the picklist selection and reloads the open picklists.
		/// With false, it loads an order for packing, or shows the pick position view when no order
		/// key is found.
		/// </summary>
		private void setPicklistenAuswahlState(bool bShowPicklisten = true, int kFoundBestellung = 0)
		{
			// Both branches hide the shipping textbox and the split button first; the packing path
			// shows the shipping textbox again through GetGuiToInitPacken.
			vShowtbVersand = Visibility.Collapsed;
			btSplitt.Visibility = Visibility.Collapsed;
			if (bShowPicklisten)
			{
				vShowPl = Visibility.Visible;
				vShowArtikel = Visibility.Collapsed;
				vShowPickPos = Visibility.Collapsed;
				tbTvArtikel_Titel.Text = GlobalWMS.Instance.getFehlertext(203000685);
				tbMenge.Visibility = Visibility.Collapsed;
				btPLAuswahl.Visibility = Visibility.Visible;

				// At a packing table the print button is shown, and the parcel buttons are Hidden
				// rather than Collapsed, so they keep their layout space.
				if (IsPacktischProcess)
				{
					btPicklisteDrucken.Visibility = Visibility.Visible;
					btNeuPaket.Visibility = Visibility.Hidden;
					btPackEntf.Visibility = Visibility.Hidden;
				}

				loadOffenePicklisten();
			}
			else
			{
				// A positive kFoundBestellung wins. With 0, the value from
				// GetBestellungCountFromAktivPickliste for the picklist text is used as the order
				// key, and if that is 0 too, the else branch shows pick positions.
				int kFound = kFoundBestellung > 0 ? kFoundBestellung : cylatroPicklisteList.GetBestellungCountFromAktivPickliste(tbPickliste.Text);
				if (kFound > 0)
				{
					// Vorhandene Pickliste mit Artikeln aus Bestellung gefunden
					int kFoundPickliste = GetPickListe();
					// It starts as KeineFehler so that an order that needs no split passes the
					// error check further down.
					BestellungsPackListe.eCheckArtikelErrors checkErrors = BestellungsPackListe.eCheckArtikelErrors.KeineFehler;
					// Hole PackListe direkt beim Callen mit kBestellung
					oGlobalBestellungsPackListe = new BestellungsPackListe(kFoundPickliste, false, "", kFound, IsPacktischProcess);
					// Prüfung auf SplittAuftrag zuvor
					if (oGlobalBestellungsPackListe.bBestellungInPickListNotComplete)
					{
						// The first CheckIfSplitt call, with false, only decides whether a split
						// is needed. When it is, the newest split-off order, the one with the
						// highest kBestellung, is loaded instead.
						if (CheckIfSplitt(oGlobalBestellungsPackListe.oBestellung, kFoundPickliste, out checkErrors, false))
						{
							// Finde die letzte vorhandene Bestellung
							cylatroBestellung oNewBestellung = cylatroBestellungList.FindBySplitBestellung(kFound)
																.OrderByDescending(o => o.kBestellung)
																.FirstOrDefault();

							// No split-off order found means the split failed; the error check
							// below then stops the loading.
							if (oNewBestellung == null)
							{
								checkErrors = BestellungsPackListe.eCheckArtikelErrors.UnbekannterFehlerBeimSplit;
							}
							else
							{
								// The pack list is rebuilt for the split-off order, with the same
								// picklist and packing-table mode.
								oGlobalBestellungsPackListe = new BestellungsPackListe(kFoundPickliste, false, "", oNewBestellung.kBestellung, IsPacktischProcess);
								if (oGlobalBestellungsPackListe.oBestellung == null)
								{
									checkErrors = BestellungsPackListe.eCheckArtikelErrors.UnbekannterFehlerBeimSplit;
								}
								else
								{
									// Prüfe ein zweites mal, zwecks entsprechenden Artikel löschen.
									CheckIfSplitt(oGlobalBestellungsPackListe.oBestellung, kFoundPickliste, out checkErrors, true);
								}
							}
						}
					}

					// Any error or a missing order ends the loading and drops the pack list; a
					// LoeschungErfolgreich result also returns to the picklist selection.
					if (checkErrors != BestellungsPackListe.eCheckArtikelErrors.KeineFehler || oGlobalBestellungsPackListe.oBestellung == null)
					{
						ShowScanFehler(checkErrors);
						oGlobalBestellungsPackListe = null;
						if (checkErrors == BestellungsPackListe.eCheckArtikelErrors.LoeschungErfolgreich)
						{
							ShowPicklisteAuswahl();
							return;
						}
						return;
					}

					// check Bestellung
					checkErrors = oGlobalBestellungsPackListe.CheckBestellung();
					if (checkErrors != BestellungsPackListe.eCheckArtikelErrors.KeineFehler)
					{
						ShowScanFehler(checkErrors);
						oGlobalBestellungsPackListe = null;
						return;
					}

					// A false lock result means the order is already being packed elsewhere, so
					// the screen returns to the selection without loading it.
					if (setVersandLock(kFoundPickliste, oGlobalBestellungsPackListe.oBestellung.kBestellung) == false)
					{
						// Bestellung bereits in Arbeit
						oGlobalBestellungsPackListe = null;
						ShowPicklisteAuswahl();
						return;
					}

					// BestellungsPackListe erstellen (Artikel auf Restmenge setzen etc.)
					oGlobalBestellungsPackListe.BerechneFreiPositionen();
					ShowPackhinweise(oGlobalBestellungsPackListe.oBestellung.kBestellung, oGlobalBestellungsPackListe.oVersandart);
					// The tag keeps kFound, the order key found at first. After a split it differs
					// from the split-off order's key held in the pack list.
					btVerpacken.Tag = kFound;
					GetGuiToInitPacken();
					CheckAndSetVersandUndGewicht("");
					CheckForAllAtOneVerpack();
					// Lade Artikel
					checkUndAktualisiereBestellung(oGlobalBestellungsPackListe);
					// oTimerGlobal records when packing of this order started.
					oTimerGlobal = DateTime.Now;
				}
				else
				{
					// No order key was found: the pack, parcel and selection controls are hidden
					// and the pick position list is shown.
					if (IsPacktischProcess)
					{
						btPicklisteDrucken.Visibility = Visibility.Hidden;
					}

					btNeuPaket.Visibility = Visibility.Collapsed;
					btPackEntf.Visibility = Visibility.Collapsed;
					btVerpacken.Visibility = Visibility.Collapsed;
					vShowArtikel = Visibility.Collapsed;
					vShowPl = Visibility.Collapsed;
					vShowPickPos = Visibility.Visible;
					btPLAuswahl.Visibility = Visibility.Collapsed;
					tbMenge.Visibility = Visibility.Collapsed;
					tbTvArtikel_Titel.Text = GlobalWMS.Instance.getFehlertext(203000686);
					lPickListIDArtikel.Clear();
				}
			}
		}

		/// <summary>
		/// Switches the screen from selection to packing. Picklist and article textboxes are
		/// disabled, and the article list, shipping textbox and shipping method are shown.
		/// </summary>
		private void GetGuiToInitPacken()
		{
			vShowPl = Visibility.Collapsed;
			vVerpackstatus = Visibility.Collapsed;
			btPLAuswahl.Visibility = Visibility.Collapsed;
			btPicklisteDrucken.Visibility = Visibility.Hidden;
			tbArtikel.IsEnabled = tbPickliste.IsEnabled = false;
			btPickliste.Visibility = Visibility.Visible;
			btVerpacken.Visibility = Visibility.Visible;
			btPickliste.IsEnabled = true;
			cbVersandart.Visibility = Visibility.Visible;
			vShowPack = Visibility.Collapsed;
			vShowAuftraege = Visibility.Collapsed;
			vShowArtikel = Visibility.Visible;
			vShowtbVersand = Visibility.Visible;
			tbAuftrag.Visibility = Visibility.Collapsed;
			tbArtikel.Visibility = Visibility.Visible;

			tbTvArtikel_Titel.Text = GlobalWMS.Instance.getFehlertext(203000686);

			// At a packing table the parcel add and remove buttons become visible here; the
			// selection state hides them.
			if (IsPacktischProcess)
			{
				btPicklisteDrucken.Visibility = Visibility.Hidden;
				btNeuPaket.Visibility = Visibility.Visible;
				btPackEntf.Visibility = Visibility.Visible;
			}

			// When the shipping textbox is visible it gets the initial focus, so the first scan
			// after loading lands there.
			if (vShowtbVersand == Visibility.Visible)
			{
				InitialFocus = tbVersand;
			}
		}

		/// <summary>
		/// Runs as the continuation of the packing task on the UI thread and re-enables the
		/// navigation that btVerpacken_Click disabled.
		/// </summary>
		private void setGuiAfterVerpacken()
		{
			vVerpackstatus = Visibility.Collapsed;
			fr.oNaviPresenter.IsEnabled = true;
		}

		/// <summary>
		/// Reuses the double-click handlers of the order or picklist list, with null arguments, to
		/// confirm the current selection.
		/// </summary>
		private void btPLAuswahl_Click(object sender, RoutedEventArgs e)
		{
			if (eMode == Mode.Auftrag)
			{
				lvAuftraege_MouseDoubleClick(null, null);
			}
			else
			{
				lvPicklisten_MouseDoubleClick(null, null);
			}
		}

		/// <summary>
		/// Only when checkPickliste returns true and the input is neither a picklist nor an order
		/// is it treated as a pick position. The list is then refreshed and
		/// setPicklistenAuswahlState(false) is called.
		/// </summary>
		private void berechnePickliste(string cEingabe)
		{
			bool bWasAPickListe;
			bool bWasAnAuftrag = false;
			if (checkPickliste(cEingabe, out bWasAPickListe, out bWasAnAuftrag) && !bWasAPickListe && !bWasAnAuftrag)
			{
				//Nicht als Pickliste erkannt und auch nicht als Auftrag-> dann gehen wir von Pickposition aus
				aktualisierePickposListe();
				setPicklistenAuswahlState(false);
			}
		}

		/// <summary>
		/// Puts focus back on the input box without taking it from a focused button, an open
		/// dropdown, a visible numpad, an overlay or the pick position filter.
		/// </summary>
		private void setArtikelFocus()
		{
			if (GlobalWMS.Instance.CurrentView == WMS.Core.Hilfsklassen.Views.AuftragVerpacken)
			{
				// Noch in der Auftragsauswahl: prüfe ob der default-Textbox gesetzt ist, pruefe ob evtl ein
				// Focus für weitere Textbox in einer Aktion genutzt wird (z.B. EAN-Freischaltung)
				if (tbAuftrag.Visibility == Visibility.Visible && !btPLAuswahl.IsFocused && !IsOverlayVisible)
				{
					SetFocus(tbAuftrag);
					return;
				}
			}

			if (!IsButtonFocused && !btNeuPaket.IsFocused && !btPackEntf.IsFocused && !btPickliste.IsFocused &&
				!btNichtLieferbare.IsFocused && !btVerpacken.IsFocused && !btSplitt.IsFocused && !btLastArt.IsFocused &&
				!cbVersandart.IsDropDownOpen && !tbArtikel.IsFocused)
			{
				if (tbArtikel.IsEnabled || vShowtbVersand == Visibility.Visible)
				{
					if (tbMenge.oNumpad.Visibility != Visibility.Visible
						&& tbGewicht.oNumpad.Visibility != Visibility.Visible
						&& tbArtikel.Visibility == Visibility.Visible && !IsOverlayVisible
						&& lvPickpos.oFilter.Visibility != Visibility.Visible
						&& tbAuftrag.Visibility != Visibility.Visible)
					{
						// The shipping textbox is preferred over the article textbox while it is
						// visible.
						if (vShowtbVersand == Visibility.Visible)
						{
							tbVersand.SetFocus();
						}
						else
						{
							tbArtikel.SetFocus();
						}
					}
				}
			}
		}

		/// <summary>
		/// Example: with 2 parcels a visible split button is hidden. After one is removed the count
		/// is 1, and the button shows again if the warehouse option istEazyShippingSplittAuftrag is
		/// set.
		/// </summary>
		private void CheckAutragSplittAvailable()
		{
			if (Pakete.Count > 1 && btSplitt.Visibility == Visibility.Visible)
			{
				btSplitt.Visibility = Visibility.Collapsed;
			}
			else if (Pakete.Count == 1 || Pakete.Count == 0)
			{
				if (btSplitt.Visibility != Visibility.Visible
					&& GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingSplittAuftrag)
				{
					btSplitt.Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Index 0 skips the shipping method lookup and the weight rules; the parcel name update
		/// below runs for any selected item.
		/// </summary>
		private void cbVersandart_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			HideMessage();
			if (cbVersandart.SelectedItem != null)
			{
				WMS.Controls.ComboBoxItem cboxitem = cbVersandart.SelectedItem as WMS.Controls.ComboBoxItem;
				if (cbVersandart.SelectedIndex > 0)
				{
					int kVersandart;
					// A failed parse leaves kVersandart at 0, so nothing is reloaded from the
					// database. The weight rule is still read from the item's ValueObject.
					int.TryParse(cboxitem.Value, out kVersandart);
					cylatroVersandart oVersand = (cylatroVersandart)cboxitem.ValueObject;
					int kFoundVersandart = oGlobalBestellungsPackListe.oVersandart != null
						? oGlobalBestellungsPackListe.oVersandart.kVersandArt
						: 0;

					if (kVersandart > 0)
					{
						// The method is reloaded from the database only when its key differs from
						// the loaded one or none is loaded.
						if (kVersandart != kFoundVersandart || kFoundVersandart == 0)
						{
							// Hole Versandart aus DB
							oGlobalBestellungsPackListe.oVersandart = new cylatroVersandart(kVersandart);
						}
					}

					// The weighing rule of the shipping method decides the weight field.
					// MitBerechnet prefills calculated values, OhneBerechnet shows
					// the field without them, and any other rule hides and clears it.
					if (oVersand.nVerwiegePflicht == cylatroVersandart.VersandartVerwiegepflichtTypes.MitBerechnet)
					{
						showGewichtFeldMitBerechnetenWerten(oGlobalBestellungsPackListe);
					}
					else if (oVersand.nVerwiegePflicht == cylatroVersandart.VersandartVerwiegepflichtTypes.OhneBerechnet)
					{
						showGewichtFeldOhneBerechnetenWerten(oGlobalBestellungsPackListe);
					}
					else
					{
						// keine Verwiegepflicht durch Versandart
						// Setze Gewicht Textbox wieder auf Invisible
						tbGewicht.Tag = null;
						tbGewicht.Visibility = Visibility.Hidden;
						tbGewicht.Text = "";
					}
				}
				// The first parcel without a shipping method takes the selected text. Swapping
				// ItemsSource to an empty collection and back makes the list view rebuild its rows
				// and show the new text.
				PaketeInfo oPaketInfo = Pakete.FirstOrDefault(oPaket => oPaket.oVersandart == null);
				if (oPaketInfo != null)
				{
					oPaketInfo.cVersandart = cboxitem.Text;
					lvPakete.ItemsSource = new ObservableCollection<PaketeInfo>();
					lvPakete.ItemsSource = Pakete;
				}
			}
		}

		/// <summary>
		/// Checks run in order: hold reason, shipping method and weight, then the parcel check. The
		/// button is disabled while they run and enabled again when one fails.
		/// </summary>
		private void btVerpacken_Click(object sender, RoutedEventArgs e)
		{
			if (CheckRueckhaltegrund())
			{
				return;
			}

			btVerpacken.IsEnabled = false;
			if (!checkIfVersandAndGewichtSet())
			{
				btVerpacken.IsEnabled = true;
				return;
			}
			if (!pruefePaketUndFuelleInListview(false))
			{
				btVerpacken.IsEnabled = true;
				return;
			}

			vVerpackstatus = Visibility.Visible;
			btPickliste.IsEnabled = false;
			fr.oNaviPresenter.IsEnabled = false;
			btNeuPaket.IsEnabled = false;
			btZurückstellen.IsEnabled = false;
			// The picklist key is read before the task starts because GetPickListe reads
			// tbPickliste, a WPF control that only the UI thread may access.
			int kPickList = GetPickListe();
			// verpackenStart runs on a worker thread; packing-table mode uses Paketeschicken,
			// other modes SchnellPacken.
			Task.Factory.StartNew(() =>
			{
				verpackenStart(kPickList,
					oGlobalBestellungsPackListe.oBestellung.kBestellung,
					IsPacktischProcess ? VerpackModus.Paketeschicken : VerpackModus.SchnellPacken);
			}).ContinueWith(_ => { setGuiAfterVerpacken(); }, TaskScheduler.FromCurrentSynchronizationContext());
		}

		/// <summary>
		/// Returns true to block packing. The database is read only when the cached order has a
		/// hold reason, and packing is blocked only if the fresh record still has one.
		/// </summary>
		private bool CheckRueckhaltegrund()
		{
			if (oGlobalBestellungsPackListe.oBestellung.kRueckhalteGrund > 0)
			{
				cylatroBestellung oBestAJAWL =
					new cylatroBestellung(oGlobalBestellungsPackListe.oBestellung.kBestellung); // Nicht aus Cache!
				if (oBestAJAWL.kRueckhalteGrund > 0)
				{
					ShowMessage("Bestellung hat einen Rückhaltegrund und kann nicht verpackt werden.", MessageType.Error);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Text in tbPickliste, trimmed, is parsed as the key, e.g. " 1234 " gives 1234; with empty
		/// text the current pack list's kPickliste is used.
		/// </summary>
		private int GetPickListe()
		{
			int kFoundPickliste = 0;
			if (tbPickliste.Text.Trim().Length > 0)
			{
				cylatroLocalizer.TryParseInt32(tbPickliste.Text.Trim(), out kFoundPickliste);
			}
			else
			{
				kFoundPickliste = oGlobalBestellungsPackListe.kPickliste;
			}

			return kFoundPickliste;
		}

		/// <summary>
		/// Tab or Return with text and a positive picklist key processes the scan; e.Handled then
		/// stops Tab from moving the focus. Otherwise the key passes through.
		/// </summary>
		private void tbArtikel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab || e.Key == Key.Return)
			{
				if (tbArtikel.Text.Length > 0)
				{
					int kFoundPickliste = GetPickListe();
					if (kFoundPickliste > 0)
					{
						ArtikelEingabeVerarbeiten();
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// Input comes from the parameter or, when it is empty, from the trimmed textbox. The scan
		/// codes for pack all, add parcel and split are tested first in that order; each clears the
		/// box and ends the method.
		/// </summary>
		private void ArtikelEingabeVerarbeiten(string cInput = "")
		{
			string cInputString = cInput == "" ? tbArtikel.Text.Trim() : cInput;
			if (CheckAllesVerpackenAktion(cInputString))
			{
				tbArtikel.Text = "";
				LoadArtikelListViewWithBestellpackItems(oGlobalBestellungsPackListe);
				return;
			}
			if (CheckPacketHinzufuegenAktion(cInputString))
			{
				tbArtikel.Text = "";
				if (!btNeuPaket.PermissionNeeded)
				{
					PaketHinzufuegen();
				}
				return;
			}
			if (CheckAbsplittenAktion(cInputString))
			{
				tbArtikel.Text = "";
				btSplitt_Click(null, null);
				return;
			}
			// A normal article scan locks the GUI and disables the article box while CheckArtikel
			// runs.
			LockGuiElements(true);
			// SetFocusAfterArtikelScan reads this afterwards; it is set to Artikel before the
			// check.
			eFocusedAfterScan = FocusedAfterScan.Artikel;
			tbArtikel.Text = "";
			tbArtikel.IsEnabled = false;
			int BestellPosToPack = 0;
			if (lvArtikel.Tag != null)
			{
				int.TryParse(lvArtikel.Tag.ToString(), out BestellPosToPack);
			}

			CheckArtikel(tbPickliste.Text.Trim(), cInputString, true);
			// The article box is enabled again only while the pack button is disabled.
			if (!btVerpacken.IsEnabled)
			{
				tbArtikel.IsEnabled = true;
			}

			LockGuiElements(false);
			SetFocusAfterArtikelScan();
		}

		/// <summary>
		/// The code must match exactly, case included. It returns true whether or not packing
		/// starts, so the code is never checked as an article. Without a pack list it returns false
		/// and the text is scanned normally.
		/// </summary>
		private bool CheckAllesVerpackenAktion(string cInput)
		{
			if (cInput == "#AllesVerpacken#" && oGlobalBestellungsPackListe != null)
			{
				oGlobalBestellungsPackListe.MakeAllButSerNoAndMHDChargeArtikelScanned();
				// If CanPack still fails, some articles are left unscanned and must be confirmed
				// by hand.
				if (oGlobalBestellungsPackListe.CanPack())
				{
					showMessageAndHistory("AllesVerpacken wird ausgeführt.", "AllesVerpacken wird ausgeführt.", false, MessageType.Success);
					btVerpacken_Click(null, null);
					return true;
				}
				showMessageAndHistory("Einige Artikel müßen manuell bestätigt werden.",
					"Einige Artikel müßen manuell bestätigt werden.", false, MessageType.Warning);
				return true;
			}

			return false;
		}

		private bool CheckPacketHinzufuegenAktion(string cInput)
		{
			if (cInput == "#PAKETHINZUFUEGEN#" && oGlobalBestellungsPackListe != null)
			{
				if (btNeuPaket.PermissionNeeded)
				{
					showMessageAndHistory("Sie besitzen nicht das Recht um Pakete hinzuzufügen.",
						"Sie besitzen nicht das Recht um Pakete hinzuzufügen.", true, MessageType.Error);
					// Without the right, true is still returned, so the input is not treated as a
					// normal scan; the caller adds no parcel.
					return true;
				}
				return true;
			}

			return false;
		}

		/// <summary>
		/// The split code counts only while the split button is visible, so the parcel rule of
		/// CheckAutragSplittAvailable also applies to the scan. Otherwise the text goes on as an
		/// article scan.
		/// </summary>
		private bool CheckAbsplittenAktion(string cInput)
		{
			return cInput == "#ABSPLITTEN#" && oGlobalBestellungsPackListe != null &&
					btSplitt.Visibility == Visibility.Visible;
		}

		private void SetFocusAfterArtikelScan()
		{
			switch (eFocusedAfterScan)
			{
				case FocusedAfterScan.Artikel:
					fr.SetFocus(tbArtikel);
					break;

				// For the weight box the text is selected first, so the next entry replaces it.
				case FocusedAfterScan.Gewicht:
					tbGewicht.TextBox.SelectAll();
					fr.SetFocus(tbGewicht);
					break;

				case FocusedAfterScan.Versandart:
					fr.SetFocus(cbVersandart);
					break;
			}
		}

		/// <summary>
		/// Tab or Return with non-empty text passes the trimmed input to berechnePickliste; the key
		/// event is not marked handled.
		/// </summary>
		private void tbPickliste_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab || e.Key == Key.Return)
			{
				if (tbPickliste.Text.Trim().Length > 0)
				{
					berechnePickliste(tbPickliste.Text.Trim());
				}
			}
		}

		private void btPickliste_Click(object sender, RoutedEventArgs e)
		{
			if (eMode == Mode.Auftrag)
			{
				// Auftragsmodus: Button wechselt von Auftrag -> Auswahl
				if (oGlobalBestellungsPackListe.kPickliste > 0)
				{
					cylatroPicklisteposList oPos = cylatroPicklisteposList.FindByPickliste(oGlobalBestellungsPackListe.kPickliste);
					oPos.deleteInDB();
				}

				setupForNewAuftrag();
			}
			else
			{
				// Pickliste in Artikelansicht: Button wechselt -> Auswahl
				// Bestellungsmodus
				ShowPicklisteAuswahl();
			}
		}

		/// <summary>
		/// Resets for a new order and releases the shipping lock. It then empties the pick position
		/// list, shows the selection, restarts the refresh timer if it stopped and focuses the
		/// cleared picklist box.
		/// </summary>
		private void ShowPicklisteAuswahl()
		{
			setupForNewBestellung();
			GlobalWMS.Instance.unlockVersand();
			tbArtikel.Visibility = Visibility.Hidden;
			lvPickpos.ItemsSource = new cylatroPicklisteposList();
			setPicklistenAuswahlState();
			btPickliste.IsEnabled = false;
			tbPickliste.IsEnabled = true;
			if (timerRefresh != null && !timerRefresh.IsEnabled)
			{
				timerRefresh.Start();
			}
			tbPickliste.Text = "";
			tbPickliste.TextBox.Focus();
		}

		private void btNeuPacket_Click(object sender, RoutedEventArgs e)
		{
			PaketHinzufuegen();
		}

		private void btPackEntf_Click(object sender, RoutedEventArgs e)
		{
			PaketEntfernen();
		}

		/// <summary>
		/// Adds a parcel only if the current parcel passes the check.
		/// </summary>
		private void PaketHinzufuegen()
		{
			if (!pruefePaketUndFuelleInListview(true))
			{
				return;
			}

			vShowPack = Visibility.Visible;
			fillDummyPaketInfo();
			// tbGewicht.Tag holds the remaining total weight. Example: Tag 10 and 3.5 entered give
			// 6.5 for the new parcel; Tag 2 and 3 entered give 0, because a negative rest becomes
			// 0.
			if (tbGewicht.Visibility == Visibility.Visible)
			{
				//Wenn verwiegt wird, soll das Gewicht des Erstpakets vom Gesamtgewicht abgezogen werden ->ermöglicht User dann auf neuem Paket das Restgewicht einzugeben
				Decimal gesamtPaketGewicht = 0;
				if (tbGewicht.Tag != null)
				{
					// A null or unparsable tag leaves 0, and then the weight box is cleared.
					Decimal.TryParse(tbGewicht.Tag.ToString(), out gesamtPaketGewicht);
				}

				if (gesamtPaketGewicht > 0)
				{
					Decimal gesamtPaketGewichtAlreadyPacket;
					Decimal.TryParse(tbGewicht.Text.Trim(), out gesamtPaketGewichtAlreadyPacket);
					tbGewicht.Text =
						(Convert.ToDouble(gesamtPaketGewicht - gesamtPaketGewichtAlreadyPacket) < 0
							? 0
							: Convert.ToDouble(gesamtPaketGewicht - gesamtPaketGewichtAlreadyPacket)).ToString();
				}
				else
				{
					tbGewicht.Text = "";
				}

				// The tag becomes the new remainder, so the next parcel subtracts from it.
				tbGewicht.Tag = tbGewicht.Text;
			}

			CheckAutragSplittAvailable();
			lvPakete.Visibility = Visibility.Visible;
			lvPakete.Focus();
			btPackEntf.IsEnabled = true;
		}

		/// <summary>
		/// With no selection the first row is chosen.
		/// </summary>
		private void PaketEntfernen()
		{
			if (lvPakete.SelectedItem == null)
			{
				lvPakete.SelectedIndex = 0;
			}

			if (lvPakete.SelectedItem != null)
			{
				PaketeInfo oPaketeInfo = (PaketeInfo)lvPakete.SelectedItem;
				// When the last row is selected and there are at least two parcels, the row before
				// it is removed instead. Example: A, B, C with C selected removes B.
				if (lvPakete.Items[lvPakete.Items.Count - 1] == oPaketeInfo && Pakete.Count >= 2)
				{
					oPaketeInfo = (PaketeInfo)lvPakete.Items[lvPakete.Items.Count - 2];
				}

				Pakete.Remove(oPaketeInfo);
				// The history entry is written on a worker task so that the removal isn't delayed.
				Task.Factory.StartNew(() =>
				{
					PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000127), oPaketeInfo.cName),
						DateTime.Now, zenreNoBase.Typ.Mail);
				});
				// The count is read after the removal; with one row or none left, the parcel list
				// and the remove button are hidden.
				if (lvPakete.Items.Count <= 1)
				{
					lvPakete.Visibility = Visibility.Collapsed;
					btPackEntf.IsEnabled = false;
					vShowPack = Visibility.Collapsed;
				}

				CheckAutragSplittAvailable();
			}
		}

		private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (lvArtikel.SelectedItem != null)
			{
				// The flag suppresses one details switch when the warehouse option
				// istEazyShippingArtikelDetails is off; it is cleared at the end in every case.
				if (IsButtonFocusedForArtikelDetails && !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingArtikelDetails)
				{
					IsButtonFocusedForArtikelDetails = false;
					return;
				}

				// Clearing the other list's selection keeps only one list selected; the pick
				// position handler does the same in reverse.
				lvPickpos.SelectedIndex = -1;
				BestellungsPackItem oArtikelItem = (BestellungsPackItem)lvArtikel.SelectedItem;
				// A row with kArtikel 0 has no article, so the order details are shown instead.
				if (oArtikelItem.oWmspackitem.kArtikel == 0)
				{
					vShowAuftragDet = Visibility.Visible;
					vShowArtikelDet = Visibility.Collapsed;
					btShowAuftrag.Visibility = Visibility.Collapsed;
				}
				else
				{
					ArtikelDetails.Artikel = oArtikelItem.oWmspackitem.kArtikel;
					vShowAuftragDet = Visibility.Collapsed;
					vShowArtikelDet = Visibility.Visible;
					btShowAuftrag.Visibility = oGlobalBestellungsPackListe == null ? Visibility.Collapsed : Visibility.Visible;
				}
			}

			IsButtonFocusedForArtikelDetails = false;
		}

		private void lvPickpos_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (lvPickpos.SelectedItem != null)
			{
				lvArtikel.SelectedIndex = -1;
				cylatroObject oPickpos = (cylatroObject)lvPickpos.SelectedItem;
				int kArtikel;
				// An unparsable or missing kArtikel gives 0.
				int.TryParse(oPickpos.GetStringOrDefault("kArtikel", null), out kArtikel);
				ArtikelDetails.Artikel = kArtikel;
				vShowAuftragDet = Visibility.Collapsed;
				vShowArtikelDet = Visibility.Visible;
				btShowAuftrag.Visibility = oGlobalBestellungsPackListe == null ? Visibility.Collapsed : Visibility.Visible;
			}
		}

		private void btShowAuftrag_Click(object sender, RoutedEventArgs e)
		{
			if (oGlobalBestellungsPackListe == null)
			{
				return;
			}

			vShowAuftragDet = Visibility.Visible;
			vShowArtikelDet = Visibility.Collapsed;
			// Clearing the article selection lets the same article be selected again, which raises
			// SelectionChanged once more.
			lvArtikel.SelectedIndex = -1;
		}

		private void lvPickpos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (lvPickpos.SelectedItem == null)
			{
				return;
			}

			cylatroObject oPickpos = (cylatroObject)lvPickpos.SelectedItem;
			int kArtikel;
			int.TryParse(oPickpos.GetStringOrDefault("kArtikel", null), out kArtikel);
			// cArtNr goes through the same path as a typed scan; an empty value makes
			// ArtikelEingabeVerarbeiten use the textbox text instead.
			ArtikelEingabeVerarbeiten(oPickpos.GetStringOrDefault("cArtNr", null));
		}

		private void btEdit_OnClick(object sender, RoutedEventArgs e)
		{
			if (lvPickpos.SelectedItem == null)
			{
				return;
			}

			// Editing needs the ARTIKEL_EDIT right; without it an error message is shown.
			if (!Rechte.Instance.CheckRecht(BenutzerRecht.ARTIKEL_EDIT))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000076), MessageType.Error);
				return;
			}

			cylatroObject oPickpos = (cylatroObject)lvPickpos.SelectedItem;
			int kArtikel;
			int.TryParse(oPickpos.GetStringOrDefault("kArtikel", null), out kArtikel);
			jallaZa oArtikelTemp = new jallaZa();
			oArtikelTemp.fillFromDB(kArtikel);
			// The editor opens only if the database load gave a positive kArtikel; when it closes
			// the pick position list is refreshed.
			if (oArtikelTemp.kArtikel > 0)
			{
				ArtikelAnlegen oTmp = new ArtikelAnlegen(fr, oArtikelTemp);
				oTmp.artikelAnlegenClosed += oEazyShipping_ArtikelAnlegenClosed;
				ShowOverlay(oTmp, true, 1024, ColorMode.Normal);
			}
		}

		private void oEazyShipping_ArtikelAnlegenClosed(ArtikelAnlegen.ArtikelAnlegenClosed e)
		{
			aktualisierePickposListe();
		}

		private void LoadBestellEigenschaftenToView(ListView rowDetailsView, int kBestellPos)
		{
			if (rowDetailsView == null)
			{
				// A null details element, including a DetailsElement that isn't a ListView, raises
				// ArgumentException.
				throw new ArgumentException("rowDetailsView");
			}

			// The query runs on a worker thread and the result is assigned through the dispatcher,
			// since ItemsSource may be set only on the UI thread. prevTask.Result rethrows as
			// AggregateException if the query failed.
			Task<cylatroBestelleigenschaftList> task =
				Task<cylatroBestelleigenschaftList>.Factory.StartNew(
					() =>
					{
						cylatroBestelleigenschaftList oList = new cylatroBestelleigenschaftList();
						oList.fillListFromDB(
							string.Format("select * from tbestelleigenschaft where tbestelleigenschaft.kBestellpos = {0}", kBestellPos) );
						return oList;
					});
			task.ContinueWith(
				(prevTask) =>
				{
					Dispatcher.BeginInvoke(
						DispatcherPriority.Background, new Action(
							() =>
							{
								rowDetailsView.ItemsSource = prevTask.Result;
							}));
				});
		}

		private void lvArtikel_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
		{
			BestellungsPackItem item = e.Row.Item as BestellungsPackItem;
			if (item != null)
			{
				// Rows with kBestellPos 0 have no order position, so no properties are loaded;
				// rows that aren't BestellungsPackItem are ignored.
				if (item.kBestellPos == 0)
				{
					return;
				}

				LoadBestellEigenschaftenToView(e.DetailsElement as ListView, item.kBestellPos);
			}
		}

		private void btZurückstellen_Click(object sender, RoutedEventArgs e)
		{
			// AufrufDurchWE is not Auftrag, so after releasing the order and deleting the picklist
			// it also runs the else branch below.
			if (eMode == Mode.AufrufDurchWE)
			{
				AuftragFreigebenUndPicklisteLöschen();
			}

			if (eMode == Mode.Auftrag)
			{
				if (oGlobalBestellungsPackListe.kPickliste > 0)
				{
					// Pickliste gefunden: suche Picklistepos von Pickliste
					cylatroPicklisteposList oPos = cylatroPicklisteposList.FindByPickliste(oGlobalBestellungsPackListe.kPickliste);
					oPos.deleteInDB();
				}

				setupForNewAuftrag();
			}
			else
			{
				// von Bestellung in Pickliste/Wareneingangsansicht
				if (GlobalWMS.Instance.oAktivInEazyShipLock != null && GlobalWMS.Instance.oAktivInEazyShipLock.kWMSVersandLock > 0)
				{
					GlobalWMS.Instance.updateZählerVersand();
					setupForNewBestellung();
					oExpanderPos.IsExpanded = false;
				}
			}
		}
	}
}
