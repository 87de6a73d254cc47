/*
 * Works out the order in which the pack list's items are shown, copies the order's hint and remark
 * into the packing screen, and shows progress. It then saves the packed items and books the order
 * into a box. PickeUndVerpackeInDB drives the save: it works out the packing mode, deletes any
 * earlier pack items for the order and pick list, saves the new ones through one of the Save
 * helpers, and then calls InBoxLegen with retries. All of this works on the shared
 * oGlobalBestellungsPackListe.
 */
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using WMS.Controls;
using WMS.Core;

#pragma warning disable 1591

namespace WMS.Views.WA
{
	/// <summary>
	/// Interaktionslogik für EazyShipping2.xaml
	/// </summary>
	public partial class EazyShipping2 : ModalUserControl, INotifyPropertyChanged
	{
		#region ### Methoden ###
		/// <summary>
		/// With the option set, items are grouped by packing status, then by cKuerzel, with
		/// unpacked items (false sorts first) and items without production items after the rest.
		/// Otherwise, items with a packed quantity come first, unpacked items follow in
		/// nSortOhneAnzahlGepackt order, and items without production items go last. In both cases
		/// ties are broken by article number, EAN and name.
		/// </summary>
		private IOrderedEnumerable<BestellungsPackItem> GetBestellungsListSorted(BestellungsPackListe oBestellungsPackListe)
		{
			if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVerpackteArtikelNachUnten)
			{
				return oBestellungsPackListe.lBestellungsPackItems
					.OrderBy(o => o.vVerpackStatus)
					.ThenBy(o => o.vVerpackStatus == VerpackStatus.DivParcel ? 1 : 0)
					.ThenBy(o => o.cKuerzel)
					.ThenBy(o => o.bNichtsGepackt)
					.ThenBy(o => o.lBestellungsPackProduktionItems.Count == 0 ? 1 : 0)
					.ThenBy(o => o.cArtNr)
					.ThenBy(o => o.cArtEAN)
					.ThenBy(o => o.cName);
			}
			else
			{
				return oBestellungsPackListe.lBestellungsPackItems
					.OrderBy(o => o.fAnzahlGepackt == 0 ? 1 : 0)
					.ThenBy(o => o.fAnzahlGepackt == 0 ? o.nSortOhneAnzahlGepackt : 0)
					.ThenBy(o => o.lBestellungsPackProduktionItems.Count == 0)
					.ThenBy(o => o.cArtNr)
					.ThenBy(o => o.cArtEAN)
					.ThenBy(o => o.cName);
			}
		}

		private void LoadHint(BestellungsPackListe oBestellungsPackListe)
		{
			// This runs as soon as either box is empty, so a box that is already filled can still
			// be overwritten. For example, if tbHint holds text but tbAnmerkung is empty, tbHint
			// is replaced whenever cHint is non-empty and its option is 1.
			if (tbHint.Text.Length == 0 || tbAnmerkung.Text.Length == 0)
			{
				if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
				{
					if (oBestellungsPackListe.cHint.Length > 0 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1)
					{
						tbHint.Text = oBestellungsPackListe.cHint;
					}
					if (oBestellungsPackListe.cAnmerkung.Length > 0 && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
					{
						tbAnmerkung.Text = oBestellungsPackListe.cAnmerkung;
					}
				}
			}
		}
		#endregion

		#region ### Worker ###

		private void loadOffenePicklisten()
		{
			// The cached pick list article IDs are cleared before the list view is refilled with
			// the open pick lists of the current warehouse, sorted ascending by kPickliste.
			lPickListIDArtikel.Clear();
			cylatroPicklisteList oPicklisteList = new cylatroPicklisteList();
			lvPicklisten.Initialize(oPicklisteList.fillWithOpenPL(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, true), "kPickliste", 120, true, ListSortDirection.Ascending);
		}

		private void setVerpackstatus(int nPercent, string cText)
		{
			// Progress is only pushed while the status panel is visible. Dispatcher.Invoke runs
			// the update on the UI thread and waits for it, so a worker thread can call this
			// method.
			if (vVerpackstatus == Visibility.Visible)
			{
				Dispatcher.Invoke(() => {
					pbText.Text = cText;
					pbVerpackstatus.Value = nPercent;
				});
			}
		}
		#endregion

		private void SavePackItemsWithDataItems(List<BestellungsPackItem> lBestellungsPackItems, VerpackModus eVerpackModus = VerpackModus.Standard)
		{
			List<BestellungsPackItem> list;
			// In split mode, only WMS article items with a packed quantity above zero are saved,
			// and each one's quantity is set to what was actually packed.
			if (eVerpackModus == VerpackModus.Splitt)
			{
				list = lBestellungsPackItems.Where((BestellungsPackItem o) => o.fAnzahlGepackt > 0.0 && o.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel).ToList();
				foreach (BestellungsPackItem item in list)
				{
					item.oWmspackitem.fMenge = item.fAnzahlGepackt;
				}
			}
			else
			{
				list = lBestellungsPackItems;
			}
			foreach (BestellungsPackItem item2 in list)
			{
				cylatroWmspackitem oWmspackitem = item2.oWmspackitem;
				if (oWmspackitem != null && item2.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel)
				{
					// Each item is saved on its own here, so that its kWMSPackItem key is set
					// before its data rows are linked to it.
					item2.oWmspackitem.Save();
					if (item2.lWmspackitemdataListe.Count > 0)
					{
						foreach (cylatroWmspackitemdata item3 in item2.lWmspackitemdataListe)
						{
							item3.kWMSPackItem = item2.oWmspackitem.kWMSPackItem;
						}
						item2.lWmspackitemdataListe.insertInDB(false);
					}
				}
			}
		}

		/// <summary>
		/// Used when no item carries data rows, so all qualifying items can be inserted in one
		/// batch.
		/// </summary>
		private void SavePackItems(List<BestellungsPackItem> lBestellungsPackItems, VerpackModus eVerpackModus = VerpackModus.Standard)
		{
			List<BestellungsPackItem> list;
			if (eVerpackModus == VerpackModus.Splitt)
			{
				list = lBestellungsPackItems.Where((BestellungsPackItem o) => o.fAnzahlGepackt > 0.0 && o.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel).ToList();
				foreach (BestellungsPackItem item2 in list)
				{
					item2.oWmspackitem.fMenge = item2.fAnzahlGepackt;
				}
			}
			else
			{
				list = lBestellungsPackItems;
			}
			cylatroWmspackitemList cylatroWmspackitemList = new cylatroWmspackitemList();
			foreach (BestellungsPackItem item in list)
			{
				cylatroWmspackitem oWmspackitem = item.oWmspackitem;
				if (oWmspackitem != null && item.eTyp == BestellungsPackItem.eFreiPosTyp.WMSArtikel)
				{
					cylatroWmspackitemList.Add(item.oWmspackitem);
				}
			}
			cylatroWmspackitemList.insertInDB(false);
		}

		private int PickeUndVerpackeInDB(int kBestellung, int kPickliste, VerpackModus eVerpackModus = VerpackModus.Standard)
		{
			VerpackModus verpackModus = eVerpackModus;
			// A standard run becomes a split when the order is not complete in this pick list and
			// either the no-split option is set or the order has a cJfoid.
			if (eVerpackModus == VerpackModus.Standard && (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAKeinAuftragSplittBeiTeillief || !string.IsNullOrEmpty(oGlobalBestellungsPackListe.oBestellung.cJfoid)) && oGlobalBestellungsPackListe.bBestellungInPickListNotComplete)
			{
				verpackModus = VerpackModus.Splitt;
			}
			// Earlier pack items for this order and pick list are removed first, so that packing
			// again does not add a second set.
			if (cylatroWmspackitemList.CheckIfAnyFromBestellung(kBestellung, kPickliste))
			{
				cylatroWmspackitemList.DeleteAllFromBestellung(kBestellung, kPickliste);
			}
			if (oGlobalBestellungsPackListe.HasItemData())
			{
				SavePackItemsWithDataItems(oGlobalBestellungsPackListe.lBestellungsPackItems, verpackModus);
			}
			else
			{
				SavePackItems(oGlobalBestellungsPackListe.lBestellungsPackItems, verpackModus);
			}
			if (IsPacktischProcess)
			{
				SaveFreiPosPackItems(oGlobalBestellungsPackListe.lBestellungsPackItems, verpackModus);
			}
			// The booking text is chosen before any switch to Packtisch below. It reads
			// "Eazyshipping" for a non-standard warehouse outside Packtisch mode and "Packtisch+"
			// otherwise, with the Umlagerung wording when kUmlagerung > 0.
			string text = ((!GlobalWMS.Instance.cylatroWarenlager.IstStandardLager && verpackModus != VerpackModus.Packtisch) ? ((oGlobalBestellungsPackListe.kUmlagerung > 0) ? "Ausgehende Umlagerung mit Eazyshipping" : "Versand mit Eazyshipping") : ((oGlobalBestellungsPackListe.kUmlagerung > 0) ? "Ausgehende Umlagerung mit Packtisch+" : "Versand mit Packtisch+"));
			if ((GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAKeinAuftragSplittBeiTeillief || IsPacktischProcess || !string.IsNullOrEmpty(oGlobalBestellungsPackListe.oBestellung.cJfoid)) && verpackModus == VerpackModus.Splitt)
			{
				verpackModus = VerpackModus.Packtisch;
				if (!IsPacktischProcess)
				{
					SaveFreiPosPackItems(oGlobalBestellungsPackListe.lBestellungsPackItems, verpackModus);
				}
			}
			int num = -1;
			// Booking is tried up to 10 times, one second apart, with an exception counting as a
			// failure. A result of -1 means every attempt failed, and the caller can be blocked
			// for about ten seconds.
			for (int i = 0; i < 10; i++)
			{
				try
				{
					num = oGlobalBestellungsPackListe.InBoxLegen(kPickliste, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, kBestellung, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, text, verpackModus);
				}
				catch (Exception)
				{
					num = -1;
				}
				if (num >= 0)
				{
					break;
				}
				Thread.Sleep(1000);
			}
			return num;
		}

		private void SaveFreiPosPackItems(List<BestellungsPackItem> lBestellungsPackItems, VerpackModus eVerpackModus)
		{
			// Only free-position types with a packed quantity above zero are kept, and items
			// without an oWmspackitem are skipped before the batch insert.
			List<BestellungsPackItem> list = lBestellungsPackItems.Where((BestellungsPackItem o) => o.fAnzahlGepackt > 0.0 && (o.eTyp == BestellungsPackItem.eFreiPosTyp.EbayFremdangebot || o.eTyp == BestellungsPackItem.eFreiPosTyp.FreiPos || o.eTyp == BestellungsPackItem.eFreiPosTyp.Geschenckverpackung || o.eTyp == BestellungsPackItem.eFreiPosTyp.InaktivArtikel || o.eTyp == BestellungsPackItem.eFreiPosTyp.OhneLagerbestand || o.eTyp == BestellungsPackItem.eFreiPosTyp.VariationsArtikel)).ToList();
			cylatroWmspackitemList cylatroWmspackitemList = new cylatroWmspackitemList();
			foreach (BestellungsPackItem item in list)
			{
				if (item.oWmspackitem != null)
				{
					cylatroWmspackitemList.Add(item.oWmspackitem);
				}
			}
			cylatroWmspackitemList.insertInDB(false);
		}
	}
}

#pragma warning restore 1591
