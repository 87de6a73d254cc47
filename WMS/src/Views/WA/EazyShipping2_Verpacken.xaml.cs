/*
 * Packing-station logic for one part of a WPF modal control: it checks batch (Charge) and
 * best-before (MHD) quantities against goods-receipt rows, resolves scanned input to a picklist,
 * redraws the packing view for an order, and resets the GUI between orders. The shared state is
 * oGlobalBestellungsPackListe, which the check methods read and write and CleanUpVerpackGui sets
 * to null, so a pack list must be assigned before they run. checkPickliste handles scanner input
 * and, on success, enables article entry. checkUndAktualisiereBestellung redraws an order after
 * each change and may start packing itself, while verpackeEinArtikelBestellung writes the packing
 * to the database and then moves on to the next order.
 */
using JetBrains.Annotations;
using talteNor;
using melveFen;
using melveFen.Classes;
using prireTec;
using prireTec.classes.solsaTec;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using WMS.Controls;
using WMS.Core;
using WMS.Views.WA;

namespace WMS.Views.WA
{
	public partial class EazyShipping2 : ModalUserControl, INotifyPropertyChanged, IComponentConnector
	{
		/// <summary>
		/// Returns whether fMenge more units of batch cCharge may be packed for kArtikel. de is the
		/// batch quantity received across all matching rows, and dF is what the pack list already
		/// holds. For example, de=10 and dF=7 give true for fMenge=3 (10 &gt;= 10) and false for
		/// fMenge=4.
		/// </summary>
		private bool checkIfChargeValid(cylatroWarenlagereingangList oWareneingangChargenList, string cCharge, int kArtikel, decimal fMenge)
		{
			decimal de = oWareneingangChargenList.Where((cylatroWarenlagereingang oWarenlagereingang) => oWarenlagereingang.cChargenNr == cCharge).Sum((cylatroWarenlagereingang oWarenlagereingang) => oWarenlagereingang.GetDecimalOrDefault("fChargenMenge", 0));
			decimal dF = oGlobalBestellungsPackListe.GetMengeOfChargenForArtikel(kArtikel, cCharge);
			// Deferred query: Count and FirstOrDefault below each enumerate the receipt list
			// again. It yields one entry per matching receipt row, not per distinct place, and a
			// missing Platz becomes -1.
			IEnumerable<int> nums = 
				from oWarenlagereingang in oWareneingangChargenList
				where oWarenlagereingang.cChargenNr == cCharge
				select (int)oWarenlagereingang.GetInt32OrDefault("Platz", -1);
			// A stricter place-capacity check applies only when exactly one receipt row carries
			// this batch. With two rows, even on the same place, only the total quantity is
			// compared.
			if (nums.Count<int>() != 1)
			{
				return de >= dF + fMenge;
			}
			else
			{
				int num = nums.FirstOrDefault<int>();
				decimal dF1 = oGlobalBestellungsPackListe.getErfasstePlatzMengeFromArtikelCharge(kArtikel, num);
				// The sequence is never empty, because the row that produced num matches its own
				// Platz, so Max does not throw here. dG is the largest MaxAnzahlVonPlatz among
				// rows on that place.
				decimal dG = oWareneingangChargenList.Where((cylatroWarenlagereingang oWarenlagereingang) => (int)oWarenlagereingang.GetInt32OrDefault("Platz", -1) == num).Max<cylatroWarenlagereingang>((cylatroWarenlagereingang oWarenlagereingang) => oWarenlagereingang.GetDecimalOrDefault("MaxAnzahlVonPlatz", 0));
				// Fails if the place would overflow or the batch total is exceeded. For example,
				// dF1=4, fMenge=2 and dG=5 give 6 > 5, which is false.
				if (dF1 + fMenge > dG || de < dF + fMenge)
				{
					return false;
				}
				else
				{
					// Records the quantity on the place only on success, so each successful call
					// adds fMenge again; calling it twice for one scan counts the quantity twice.
					oGlobalBestellungsPackListe.SavePlatzMengeChargen(kArtikel, num, fMenge);
					return true;
				}
			}
		}

		/// <summary>
		/// Same logic as checkIfChargeValid, keyed by the cMhd string. cCharge only narrows the
		/// quantity already recorded in the pack list. Rows without cMhd read as null and would
		/// match a null cMhd.
		/// </summary>
		private bool checkIfMhdValid(cylatroWarenlagereingangList oWareneingangMhdList, string cMhd, int kArtikel, decimal fMenge, string cCharge)
		{
			decimal de = oWareneingangMhdList.Where((cylatroWarenlagereingang oWarenlagereingang) => ((cylatroObject)oWarenlagereingang).GetStringOrDefault("cMhd", null) == cMhd).Sum((cylatroWarenlagereingang oWarenlagereingang) => ((cylatroObject)oWarenlagereingang).GetDecimalOrDefault("fMhdMenge", 0));
			decimal dF = oGlobalBestellungsPackListe.GetMengeOfMHDForArtikel(kArtikel, cMhd, cCharge);
			IEnumerable<int> nums = 
				from oWarenlagereingang in oWareneingangMhdList
				where ((cylatroObject)oWarenlagereingang).GetStringOrDefault("cMhd", null) == cMhd
				select (int)((cylatroObject)oWarenlagereingang).GetInt32OrDefault("Platz", -1);
			if (nums.Count<int>() != 1)
			{
				return de >= dF + fMenge;
			}
			else
			{
				int num = nums.FirstOrDefault<int>();
				decimal dF1 = oGlobalBestellungsPackListe.getErfasstePlatzMengeFromArtikelMhd(kArtikel, num);
				decimal dG = oWareneingangMhdList.Where((cylatroWarenlagereingang oWarenlagereingang) => (int)((cylatroObject)oWarenlagereingang).GetInt32OrDefault("Platz", -1) == num).Max<cylatroWarenlagereingang>((cylatroWarenlagereingang oWarenlagereingang) => ((cylatroObject)oWarenlagereingang).GetDecimalOrDefault("MaxAnzahlVonPlatz", 0));
				if (dF1 + fMenge > dG || de < dF + fMenge)
				{
					return false;
				}
				else
				{
					oGlobalBestellungsPackListe.SavePlatzMengeMhd(kArtikel, num, fMenge);
					return true;
				}
			}
		}

		/// <summary>
		/// Fills the weight box only when it is empty, hidden or "0". Tag caches the weight first
		/// shown, so later calls restore it instead of recomputing. For example, an order weight of
		/// 2.5 plus a shipping-method extra of 0.3 shows "2.8", and a sum within EPSILON of zero
		/// shows an empty box.
		/// </summary>
		private void showGewichtFeldMitBerechnetenWerten(BestellungsPackListe oBestellungsPackListe, bool bFocusGewicht = false)
		{
			if (string.IsNullOrWhiteSpace(tbGewicht.Text) || tbGewicht.Visibility != Visibility.Visible || tbGewicht.Text == "0")
			{
				if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()) || tbGewicht.Tag.ToString() == "0")
				{
					double fGesammtGewichtAuftrag = oBestellungsPackListe.fGesammtGewichtAuftrag + ((oGlobalBestellungsPackListe.oVersandart != null) ? oGlobalBestellungsPackListe.oVersandart.fZusatzGewicht : 0);
					// Stores the displayed text in Tag, so an empty result stores "" and the next
					// call computes again.
					tbGewicht.Text = (Math.Abs(fGesammtGewichtAuftrag - 0) < GlobalWMS.Instance.EPSILON ? "" : fGesammtGewichtAuftrag.ToString());
					tbGewicht.Tag = tbGewicht.Text;
				}
				else
				{
					tbGewicht.Text = tbGewicht.Tag.ToString();
				}
				tbGewicht.Visibility = Visibility.Visible;
			}
			if (bFocusGewicht)
			{
				fr.SetFocus(tbGewicht);
			}
			// The weight warning is shown on every call, whether or not the field was changed.
			ShowMessage(GlobalWMS.Instance.getFehlertext(203000054), MessageType.Warning, false);
		}

		/// <summary>
		/// Like showGewichtFeldMitBerechnetenWerten but never computes a weight: Tag "0" marks that
		/// nothing is remembered. Unlike that method, a Text of "0" counts as filled here, so it is
		/// left alone.
		/// </summary>
		private void showGewichtFeldOhneBerechnetenWerten(BestellungsPackListe oBestellungsPackListe, bool bFocusGewicht = false)
		{
			if (string.IsNullOrWhiteSpace(tbGewicht.Text) || tbGewicht.Visibility != Visibility.Visible)
			{
				if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()) || tbGewicht.Tag.ToString() == "0")
				{
					tbGewicht.Text = "";
					tbGewicht.Tag = "0";
				}
				else
				{
					tbGewicht.Text = tbGewicht.Tag.ToString();
				}
				tbGewicht.Visibility = Visibility.Visible;
			}
			if (bFocusGewicht)
			{
				fr.SetFocus(tbGewicht);
			}
			ShowMessage(GlobalWMS.Instance.getFehlertext(203000054), MessageType.Warning, false);
		}

		private void verpackeEinArtikelBestellung(int kBestellung, int kPickliste, int kVersandart)
		{
			// A nonzero result from the database call is an error code, and the method returns
			// without packaging or printing.
			int num = PickeUndVerpackeInDB(kBestellung, kPickliste, EazyShipping2.VerpackModus.Standard);
			if (num != 0)
			{
				string eDBError = "";
				// Only this code has a detailed message available from
				// GetLastDBErrorFromEazyshipping. Other codes, or an empty detail, fall back to
				// the generic text with the number.
				if (num == -203009999)
				{
					eDBError = zenreNo.GetLastDBErrorFromEazyshipping();
				}
				if (eDBError.Length == 0)
				{
					eDBError = string.Format("Fehler aus der Datenbank beim Verpacken. Nummer: {0}", num);
				}
				// Message, history, log and prompt are run on the dispatcher. The TouchBox is only
				// queued when notify registrations exist and no other prompt is waiting; its
				// callback returns focus to the picklist box.
				Dispatcher.Invoke(() => {
					ShowMessage(eDBError, MessageType.Error, false);
					PushHistory(eDBError, DateTime.Now, zenreNoBase.Typ.arbeit, true);
					Logger log4Net = GlobalWMS.Instance.Log4Net;
					Exception migrationDbExceptionAlginXMLtoWCF = new Exception(eDBError);
					log4Net.Fatal(migrationDbExceptionAlginXMLtoWCF.ToString());
					if (GlobalWMS.Instance.NotifyRegister != null && GlobalWMS.Instance.NotifyRegister.Count > 0 && GlobalWMS.Instance.ShowPromptStack.Count == 0)
					{
						TouchBox touchBox = new TouchBox(ShowControl.cylatroError, eDBError, "", "", ButtonTypes.OK, null, () => fr.SetFocus(tbPickliste), null, false);
						touchBox.XKontrolle_vor_showBox();
						GlobalWMS.Instance.Dispatcher.Invoke(new Action(() => GlobalWMS.Instance.ShowPromptStack.Add(touchBox)));
					}
				});
				return;
			}
			// Order matters: the package is created before MakePaketeUndDruck uses it, and the
			// pick positions are reloaded so the emptiness check below sees the current state.
			erstelleEinEinzelnesPaket(kVersandart);
			MakePaketeUndDruck(kBestellung, true);
			aktualisierePickposListe();
			// No positions left means the picklist is done: the picklist button handler runs and a
			// Refresh notification with 4 is sent for this picklist.
			if (lvPickpos.Items.Count == 0)
			{
				btPickliste_Click(null, null);
				global::cyteVo.cyteVo.NotifyReceiver(new cylatroPickliste(kPickliste), 4, global::cyteVo.NotifyArguments.Refresh);
				return;
			}
			setupForNewBestellung();
		}

		/// <summary>
		/// Clears the GUI and prepares the screen for the next order of the same picklist, with
		/// article entry focused and the picklist button enabled.
		/// </summary>
		private void setupForNewBestellung()
		{
			CleanUpVerpackGui();
			vShowAuftragDet = (vShowArtikel = (vShowPickPos = Visibility.Visible));
			_vShowPickPos = Visibility.Visible;
			btZurückstellen.IsEnabled = false;
			btPickliste.IsEnabled = true;
			setFocusAndEnableArtikel();
		}

		/// <summary>
		/// Clears the GUI and switches to order mode: shows the order list and picklist selection,
		/// hides picklist and split buttons, and loads the open orders.
		/// </summary>
		private void setupForNewAuftrag()
		{
			CleanUpVerpackGui();
			vShowAuftraege = (vShowAuftragDet = (vShowAuftragModus = (tbAuftrag.Visibility = (btPLAuswahl.Visibility = Visibility.Visible))));
			btPickliste.Visibility = Visibility.Collapsed;
			btZurückstellen.IsEnabled = false;
			btSplitt.Visibility = Visibility.Collapsed;
			loadOffeneAuftraege();
		}

		/// <summary>
		/// Resets every packing control to its idle state. Setting oGlobalBestellungsPackListe to
		/// null means any code reaching the check methods afterwards needs a new pack list first.
		/// </summary>
		private void CleanUpVerpackGui()
		{
			lvArtikel.Tag = null;
			btVerpacken.Tag = null;
			cbVersandart.SelectedIndex = 0;
			btLastArt.Visibility = (lvPakete.Visibility = (cbVersandart.Visibility = (tbMenge.Visibility = (tbGewicht.Visibility = Visibility.Collapsed))));
			if (Pakete.Any<PaketeInfo>())
			{
				Pakete.Clear();
			}
			vShowtbVersand = Visibility.Collapsed;
			// Bestellung 0 clears the order details panel; a real order number is set again in
			// checkUndAktualisiereBestellung.
			AuftragDetails.Bestellung = 0;
			lvArtikel.ItemsSource = new List<BestellungsPackItem>();
			oGlobalBestellungsPackListe = null;
			btNeuPaket.IsEnabled = (btPackEntf.IsEnabled = (btVerpacken.IsEnabled = (btVerpacken.IsEnabled = false)));
			tbHint.Text = (tbAnmerkung.Text = "");
			tbGewicht.Text = "";
			tbGewicht.Tag = null;
			vShowArtikelDet = (vShowPack = Visibility.Collapsed);
			btPackEntf.Visibility = (btVerpacken.Visibility = (btNeuPaket.Visibility = Visibility.Collapsed));
			vShowPl = (vShowArtikel = (vShowPickPos = (vShowStueckliste = (vShowFreiPos = (vShowLagerAktiv = (vShowVariation = (vShowInAktiv = (vShowGeschenkverpackungen = (vShowEbayFremd = Visibility.Collapsed)))))))));
		}

		/// <summary>
		/// Resolves the input in this order: picklist number with status 20 in the current
		/// warehouse, then article, then order. It returns true only when one picklist was selected
		/// and article entry was enabled. Every other outcome returns false, including a unique
		/// order match, which instead fills tbPickliste and calls setPicklistenAuswahlState.
		/// </summary>
		private bool checkPickliste(string cEingabe, out bool bFoundByArtikel, out bool bFoundBAuftrag)
		{
			bool flag;
			int num = 0;
			cylatroPickliste pickliste = new cylatroPickliste();
			cylatroPicklisteList cylatroPicklisteList = new cylatroPicklisteList();
			// A non-numeric or non-positive input leaves num at 0 or below and skips the number
			// lookup.
			int.TryParse(cEingabe, out num);
			bFoundByArtikel = false;
			bFoundBAuftrag = false;
			if (num > 0)
			{
				pickliste.getPicklisteByStatus(num, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, 20);
			}
			if (pickliste.kPickliste == 0)
			{
				cylatroPicklisteList = cylatroPicklisteList.GetAllWithArtikel(cEingabe, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, lPickListIDArtikel);
				// Several picklists hold the article: the input is remembered once in
				// lPickListIDArtikel, which is passed to the next article search, and the list
				// view is narrowed so the user can scan again.
				if (cylatroPicklisteList.Count > 1)
				{
					if (!lPickListIDArtikel.Contains(cEingabe))
					{
						lPickListIDArtikel.Add(cEingabe);
					}
					ResetPicklistenTimer();
					PicklistenEinschraenken(cylatroPicklisteList);
					ShowMessage("Artikel in Picklisten gefunden, Liste der Picklisten wurde eingeschränkt.", MessageType.Warning, false);
					PushHistory("Artikel in Picklisten gefunden, Liste der Picklisten wurde eingeschränkt.", DateTime.Now, zenreNoBase.Typ.arbeit, true);
					tbPickliste.Text = "";
					tbPickliste.Focus();
					flag = false;
					return flag;
				}
				else if (cylatroPicklisteList.Count == 1)
				{
					pickliste = cylatroPicklisteList[0];
					bFoundByArtikel = true;
				}
				else
				{
					// No picklist holds the article, so the input is tried as an order.
					cylatroPicklisteList = cylatroPicklisteList.GetAllWithAustrag(cEingabe, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
					if (cylatroPicklisteList.Count != 1)
					{
						// Count is not 1 here, so this branch means no order match.
						if (cylatroPicklisteList.Count <= 1)
						{
							ShowMessage(GlobalWMS.Instance.getFehlertext(203000040), MessageType.Error, true);
							PushHistory(GlobalWMS.Instance.getFehlertext(203000040), DateTime.Now, zenreNoBase.Typ.arbeit, true);
							tbPickliste.Text = "";
							tbPickliste.Focus();
							flag = false;
							return flag;
						}
						else
						{
							ResetPicklistenTimer();
							PicklistenEinschraenken(cylatroPicklisteList);
							ShowMessage("Auftrag in Picklisten gefunden, Liste der Picklisten wurde eingeschränkt.", MessageType.Warning, false);
							PushHistory("Auftrag in Picklisten gefunden, Liste der Picklisten wurde eingeschränkt.", DateTime.Now, zenreNoBase.Typ.arbeit, true);
							tbPickliste.Text = "";
							tbPickliste.Focus();
							flag = false;
							return flag;
						}
					}
					else
					{
						bFoundBAuftrag = true;
						tbPickliste.Text = cylatroPicklisteList[0].GetStringOrDefault("kPickliste", "");
						setPicklistenAuswahlState(false, cylatroPicklisteList[0].GetInt32OrDefault("kBestellung", -1));
						flag = false;
						return flag;
					}
				}
			}
			if (pickliste.kPickliste == 0)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000040), MessageType.Error, true);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000040), DateTime.Now, zenreNoBase.Typ.arbeit, true);
				tbPickliste.Text = "";
				tbPickliste.Focus();
				flag = false;
				return flag;
			}
			else if (pickliste.GetInt32OrDefault("nEinArtikelPickliste", -1) == 0 && pickliste.GetInt32OrDefault("nLagerplatzVerwaltung", -1) == 1)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(203000049), MessageType.Error, true);
				PushHistory(GlobalWMS.Instance.getFehlertext(203000049), DateTime.Now, zenreNoBase.Typ.arbeit, true);
				tbPickliste.Text = "";
				tbPickliste.Focus();
				flag = false;
				return flag;
			}
			else
			{
				tbArtikel.Visibility = Visibility.Visible;
				setFocusAndEnableArtikel();
				tbPickliste.IsEnabled = false;
				btPickliste.IsEnabled = true;
				// The quantity box appears only when the warehouse option allows packing more than
				// one unit per scan.
				if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenMehrMengeErlaubt == 1)
				{
					tbMenge.Visibility = Visibility.Visible;
					tbMenge.Text = "";
				}
				// When the picklist was found by article, the same input is then processed as the
				// first article scan.
				if (!bFoundByArtikel)
				{
					return true;
				}
				else
				{
					tbPickliste.Text = pickliste.kPickliste.ToString();
					ShowMessage(string.Format("Pickliste {0} anhand von Artikel Eingaben gefunden.", pickliste.kPickliste.ToString()), MessageType.Success, true);
					PushHistory(string.Format("Pickliste {0} anhand von Artikel Eingaben gefunden.", pickliste.kPickliste.ToString()), DateTime.Now, zenreNoBase.Typ.arbeit, true);
					setPicklistenAuswahlState(false, 0);
					ArtikelEingabeVerarbeiten(cEingabe);
					return true;
				}
			}
		}

		private void PicklistenEinschraenken(cylatroPicklisteList lPicklisten)
		{
			// Narrows the list view to the open picklists among the given ones, sorted by
			// kPickliste ascending.
			lvPicklisten.Initialize(cylatroPicklisteList.GetWithOpenPLEingeschraenktSql(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, lPicklisten), "kPickliste", 120, true, ListSortDirection.Ascending);
		}

		/// <summary>
		/// Legend entries are only switched on here and never hidden;
		/// checkUndAktualisiereBestellung collapses them before calling this for each item. States
		/// are compared as literal strings.
		/// </summary>
		private void setLegend(BestellungsPackItem oBestellungsPackItem)
		{
			if (oBestellungsPackItem.ItemState == "PowderBlue" && vShowFreiPos == Visibility.Collapsed)
			{
				vShowFreiPos = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "OhneLagerbestand" && vShowLagerAktiv == Visibility.Collapsed)
			{
				vShowLagerAktiv = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "65535" && vShowVariation == Visibility.Collapsed)
			{
				vShowVariation = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "InaktivArtikel" && vShowInAktiv == Visibility.Collapsed)
			{
				vShowInAktiv = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "16776960" && vShowStueckliste == Visibility.Collapsed)
			{
				vShowStueckliste = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "EazyShipp_Geschenckverpackung" && vShowGeschenkverpackungen == Visibility.Collapsed)
			{
				vShowGeschenkverpackungen = Visibility.Visible;
			}
			if (oBestellungsPackItem.ItemState == "EazyShipp_EbayFremdangebot" && vShowEbayFremd == Visibility.Collapsed)
			{
				vShowEbayFremd = Visibility.Visible;
			}
		}

		/// <summary>
		/// Redraws the order from the pack list and decides the next step. If it can pack and
		/// shipping method and weight are set, it either warns, reports success, or starts packing
		/// by calling btVerpacken_Click when bDirektVerpacken is set. Otherwise it keeps article
		/// entry open and checks whether an order split is possible.
		/// </summary>
		private void checkUndAktualisiereBestellung(BestellungsPackListe oBestellungsPackListe, bool bNurSendungIdentifizieren = false)
		{
			vShowEbayFremd = (vShowStueckliste = (vShowFreiPos = (vShowLagerAktiv = (vShowVariation = (vShowInAktiv = (vShowGeschenkverpackungen = Visibility.Collapsed))))));
			btNeuPaket.IsEnabled = true;
			vShowPickPos = Visibility.Collapsed;
			vShowAuftragModus = Visibility.Collapsed;
			vShowArtikel = Visibility.Visible;
			btNeuPaket.Visibility = (btPackEntf.Visibility = Visibility.Visible);
			LoadArtikelListViewWithBestellpackItems(oBestellungsPackListe);
			if (oBestellungsPackListe.oLastBestellungsPackItem != null && !bNurSendungIdentifizieren)
			{
				// Shows packed over maximum for the last scanned item, for example "2 / 3". The
				// colour is pale green once no quantity is open.
				btLastArt.Text = string.Format("{0} / {1}", oBestellungsPackListe.oLastBestellungsPackItem.fAnzahlGepackt, oBestellungsPackListe.oLastBestellungsPackItem.fMaxAnzahl);
				btLastArt.Titel = string.Format("Menge letzter Artikel", new object[0]);
				btLastArt.TextColor = ((oBestellungsPackListe.oLastBestellungsPackItem.GetOffeneMenge() <= 0 ? new SolidColorBrush(Colors.PaleGreen) : new SolidColorBrush(Color.FromRgb(238, 213, 210))));
				btLastArt.Visibility = Visibility.Visible;
			}
			else
			{
				btLastArt.Visibility = Visibility.Collapsed;
			}
			LoadHint(oBestellungsPackListe);
			foreach (BestellungsPackItem lBestellungsPackItem in oBestellungsPackListe.lBestellungsPackItems)
			{
				setLegend(lBestellungsPackItem);
			}
			AuftragDetails.Bestellung = oBestellungsPackListe.oBestellung.kBestellung;
			vShowAuftragDet = Visibility.Visible;
			vShowArtikelDet = Visibility.Collapsed;
			if (oBestellungsPackListe.CanPack())
			{
				btVerpacken.Visibility = Visibility.Visible;
				btSplitt.Visibility = Visibility.Collapsed;
				btVerpacken.IsEnabled = true;
				btLastArt.Visibility = Visibility.Collapsed;
				tbArtikel.IsEnabled = false;
				vShowtbVersand = Visibility.Visible;
				tbMenge.Visibility = Visibility.Hidden;
				PushHistory(GlobalWMS.Instance.getFehlertext(203000172), DateTime.Now, zenreNoBase.Typ.arbeit, true);
				// The messages and direct packing below run only when checkIfVersandAndGewichtSet
				// returns true; otherwise the view is left in its ready-to-pack state.
				if (checkIfVersandAndGewichtSet())
				{
					// Free positions without a bill-of-material parent stop direct packing with
					// warning 203000196.
					if (oBestellungsPackListe.HasFreiposOhneStuecklistenVater() && oBestellungsPackListe.bDirektVerpacken)
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000196), MessageType.Warning, true);
						return;
					}
					else if (!oBestellungsPackListe.HasHints() || !oBestellungsPackListe.bDirektVerpacken)
					{
						// In goods-receipt mode, whether the message uses the scanner setting
						// follows the warehouse option IstUseScannerImWE.
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000055), MessageType.Success, (eMode != EazyShipping2.Mode.AufrufDurchWE ? true : GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstUseScannerImWE));
						if (oBestellungsPackListe.bDirektVerpacken)
						{
							// The focus target is set to Artikel before packing starts, so the
							// handler focuses article entry after it runs.
							eFocusedAfterScan = EazyShipping2.FocusedAfterScan.Artikel;
							tbGewicht.Visibility = Visibility.Collapsed;
							btVerpacken_Click(null, null);
							return;
						}
					}
					else
					{
						ShowMessage(GlobalWMS.Instance.getFehlertext(203000900), MessageType.Warning, true);
						return;
					}
				}
			}
			else
			{
				// Article details replace order details only outside goods-receipt mode, with a
				// last item present and the option enabled.
				if (eMode != EazyShipping2.Mode.AufrufDurchWE && oBestellungsPackListe.oLastBestellungsPackItem != null && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingArtikelDetails)
				{
					ArtikelDetails.Artikel = oBestellungsPackListe.oLastBestellungsPackItem.oWmspackitem.kArtikel;
					vShowAuftragDet = Visibility.Collapsed;
					vShowArtikelDet = Visibility.Visible;
				}
				if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenMehrMengeErlaubt == 1)
				{
					tbMenge.Visibility = Visibility.Visible;
				}
				vShowtbVersand = Visibility.Collapsed;
				btVerpacken.IsEnabled = false;
				tbArtikel.IsEnabled = true;
				CheckAutragSplittAvailable();
			}
		}

		private void LoadArtikelListViewWithBestellpackItems(BestellungsPackListe oBestellungsPackListe)
		{
			// The sorted sequence is deferred and is evaluated when the ListView enumerates it. An
			// empty list is assigned first, then the sorted items.
			IOrderedEnumerable<BestellungsPackItem> bestellungsListSorted = GetBestellungsListSorted(oBestellungsPackListe);
			lvArtikel.ItemsSource = new List<BestellungsPackItem>();
			lvArtikel.ItemsSource = bestellungsListSorted;
		}
	}
}
