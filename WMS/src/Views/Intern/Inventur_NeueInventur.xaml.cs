/*
 * Builds a new stock-taking record from warehouse places. The left list shows places of the
 * current warehouse, narrowed by the range text boxes and the list's registered filters. The user
 * moves places into the right list, which mirrors a dictionary keyed by place name. On creation
 * the record is saved first, and then the chosen places are updated in groups to point at it and
 * to change their status. Double-clicking a place in either list opens an editor overlay, and
 * closing that editor reloads the left list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using lanvaFen.Linq;
using CYLATRO.Framework.Core.Tools.Linq;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
	/// <summary>
	/// Interaktionslogik für Inventur_NeueInventur.xaml
	/// </summary>
	public partial class Inventur_NeueInventur
	{
		private MainView oMain;
		/// <summary>
		/// Holds the last filter values. Each FilterChanged event replaces it, and loadAllePlaetze
		/// reads its keys, which must match the filter names registered in the constructor.
		/// </summary>
		private SearchItem oSearchItem = new SearchItem();
		/// <summary>
		/// The chosen places, keyed by cPlatzName. Duplicate checks use it, and updateInvPlaetze
		/// rebuilds lvInvPlaetze from it, so both must be changed together.
		/// </summary>
		private Dictionary<string, cylatroObject> lPlaetzeTaken = new Dictionary<string, cylatroObject>();

		public Inventur_NeueInventur(MainView oMain)
		{
			this.oMain = oMain;
			InitializeComponent();

			lvAllePlaetze.ConfigurationElementId = 354;
			lvInvPlaetze.ConfigurationElementId = 355;

			lTitle.Title = GlobalWMS.Instance.getFehlertext(203000365);
			btBack.Content = GlobalWMS.Instance.getFehlertext(203000366);
			btInvErstellen.Content = GlobalWMS.Instance.getFehlertext(203000367);

			// The first argument of each filter registration is its key for oSearchItem.Get. The
			// second value of each ComboBoxItem is what loadAllePlaetze passes into the query.
			lvAllePlaetze.RegisterTextBoxFilter("tbPlatzBereich", GlobalWMS.Instance.getFehlertext(202000091));
			lvAllePlaetze.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>
			{
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000351), ""), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000352), "0"),
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000353), "1"), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000354), "2"),
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000355), "3")
			});
			lvAllePlaetze.RegisterComboBoxFilter("cbPlatzTyp", new List<ComboBoxItem>
			{
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000356), ""), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000357), "1"),
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000358), "3"), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000359), "7"),
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000649), "5"), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(202000215), "8")
			});
			lvAllePlaetze.RegisterComboBoxFilter("cbInvControl", new List<ComboBoxItem>
			{
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000361), ""), new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000362), "1")
			});
			
			//cbWarengruppen
			setWarengruppenComboBox();
			
			lvAllePlaetze.RegisterTextBoxFilter("tbArtikel", "Artikel");
			// The handler is attached only after every filter is registered. The load below then
			// fills the list once before any filter changes.
			lvAllePlaetze.FilterChanged += lvAllePlaetze_FilterChanged;

			loadAllePlaetze();
		}

		private void setWarengruppenComboBox()
		{
			var liWarengruppen = new cylatroWarengruppeList();
			liWarengruppen.fillListFromDB("select * from twarengruppe");

			// The list starts with two fixed entries whose values are "-1" and "0". After them
			// comes one entry per group from twarengruppe, with the group's key as its value.
			var warengruppenComboboxItems = new List<ComboBoxItem>
			{
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000363), "-1"),
				new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000364), "0")
			};

			warengruppenComboboxItems.AddRange(liWarengruppen.Select(oObject =>
				new ComboBoxItem(oObject.cName, oObject.kWarengruppe.ToString())));

			lvAllePlaetze.RegisterComboBoxFilter("cbWarengruppen", warengruppenComboboxItems);
		}

		private void loadAllePlaetze()
		{
			// The query combines the current warehouse, the trimmed von and bis texts and the
			// stored filter values. The list is then sorted ascending by cPlatzName.
			var cSql = cylatroWarenlagerplatzList.getAllWarenlagerplatzByWarenLager(
				GlobalWMS.Instance.cylatroWarenlager.kWarenLager, tbVonPlatz.Text.Trim(), tbBisPlatz.Text.Trim(),
				oSearchItem.Get("cbPlatzTyp").asString(), oSearchItem.Get("cbStatus").asString(),
				oSearchItem.Get("cbInvControl").asString(), oSearchItem.Get("cbWarengruppen").asString(),
				oSearchItem.Get("tbPlatzBereich").asString(), oSearchItem.Get("tbArtikel").asString()
			);
			lvAllePlaetze.Initialize(cSql, "cPlatzName", 120, true, ListSortDirection.Ascending);
		}

		private void updateInvPlaetze()
		{
			// Sorts by key with the default string comparer, so "A-10" comes before "A-2". The
			// list is cleared and refilled in that order.
			var result = lPlaetzeTaken.OrderBy(pair => pair.Key);
			lvInvPlaetze.Items.Clear();

			foreach (var pair in result)
			{
				lvInvPlaetze.Items.Add(pair.Value);
			}
		}

		private void oStellplatzUebersicht_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
		{
			loadAllePlaetze();
		}

		private void btInvPlus_Click(object sender, RoutedEventArgs e)
		{
			int nFehler = 0;
			// A place is taken only if all four checks pass: its name is not yet a key, it is not
			// already in the right list, its fAnzahlReserviertPickpos is zero within EPSILON, and
			// its nStatus is not 2. A missing quantity defaults to -1, so such a row is refused. A
			// quantity of 3 is also refused, while 0.0 passes. Each refused row raises nFehler.
			foreach (cylatroObject item in lvAllePlaetze.SelectedItems)
			{
				if (!lPlaetzeTaken.ContainsKey(item.GetStringOrDefault("cPlatzName", null)) &&
				    !lvInvPlaetze.Items.Contains(item) &&
				    Math.Abs(item.GetDoubleOrDefault("fAnzahlReserviertPickpos", -1) - 0d) < GlobalWMS.Instance.EPSILON &&
				    item.GetInt32OrDefault("nStatus", -1) != 2)
				{
					lPlaetzeTaken.Add(item.GetStringOrDefault("cPlatzName", null), item);
				}
				else
				{
					nFehler++;
				}
			}

			// The list is rebuilt once after the loop, so it is sorted a single time for the whole
			// selection.
			updateInvPlaetze();

			if (nFehler > 0)
			{
				ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000168), nFehler), MessageType.Error, false);
			}
		}

		private void btInvPlusAlle_Click(object sender, RoutedEventArgs e)
		{
			int nFehler = 0;
			// Same rules as btInvPlus_Click, applied to every row the left list currently shows,
			// which is the present filter result.
			foreach (cylatroObject item in lvAllePlaetze.Items)
			{
				if (!lPlaetzeTaken.ContainsKey(item.GetStringOrDefault("cPlatzName", null)) &&
				    !lvInvPlaetze.Items.Contains(item) &&
				    Math.Abs(item.GetDoubleOrDefault("fAnzahlReserviertPickpos", -1) - 0d) < GlobalWMS.Instance.EPSILON &&
				    item.GetInt32OrDefault("nStatus", -1) != 2)
				{
					lPlaetzeTaken.Add(item.GetStringOrDefault("cPlatzName", null), item);
				}
				else
				{
					nFehler++;
				}
			}

			updateInvPlaetze();

			if (nFehler > 0)
			{
				ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000168), nFehler), MessageType.Error, false);
			}
		}

		private void btInvMinus_Click(object sender, RoutedEventArgs e)
		{
			// The selection is copied first because removing an item from Items also drops it from
			// SelectedItems. Without the copy, the loop would change the very collection it
			// enumerates.
			var oItems = new cylatroObject[lvInvPlaetze.SelectedItems.Count];
			lvInvPlaetze.SelectedItems.CopyTo(oItems, 0);
			foreach (var item in oItems)
			{
				lvInvPlaetze.Items.Remove(item);
				lPlaetzeTaken.Remove(item.GetStringOrDefault("cPlatzName", null));
			}
		}

		private void btInvMinusAlle_Click(object sender, RoutedEventArgs e)
		{
			// Both the dictionary and the visible list are emptied together, so later duplicate
			// checks start fresh.
			lPlaetzeTaken = new Dictionary<string, cylatroObject>();
			lvInvPlaetze.Items.Clear();
		}

		private void tbVonPlatz_TextChanged(object sender, TextChangedEventArgs e)
		{
			loadAllePlaetze();
		}

		private void tbBisPlatz_TextChanged(object sender, TextChangedEventArgs e)
		{
			loadAllePlaetze();
		}

		private void btInvErstellen_Click(object sender, RoutedEventArgs e)
		{
			// Refuses to create a record when no place has been chosen.
			if (lvInvPlaetze.Items.Count == 0)
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000055), MessageType.Error, false);
				return;
			}

			// Disabled so that repeated clicks cannot start a second save while this one runs.
			btInvErstellen.IsEnabled = false;
			cylatroWmsinventur oWmsInventur = new cylatroWmsinventur
			{
				cKommentar = tbKommentar.Text.Trim(),
				dAngelegt = System.DateTime.Now,
				kBenutzer = DB.kAngemeldeterBenutzer,
				nStatus = 1,
				kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager
			};
			// Save must run before the updates, because every UPDATE statement uses
			// oWmsInventur.kWmsInventur.
			oWmsInventur.Save();

			// Reads each chosen row's key, with -1 when the row has none.
			var wareneinlagerplaetze = lvInvPlaetze.Items.Cast<cylatroObject>().Select(o => o.GetInt32OrDefault("kWarenLagerPlatz", -1)).ToList();

			// The keys are grouped by InSetsOf with a group size of 1000. One UPDATE statement
			// runs per group.
			var splitIntoParts = wareneinlagerplaetze.InSetsOf(1000);

			foreach (var warenlagerPlatzids in splitIntoParts)
			{
				// nPreInvStatus keeps the earlier status, except that an earlier 2 is stored as 1.
				// After that, nStatus becomes 2 and nInvGezaehlt becomes 0. For example, a place
				// with nStatus 3 ends with nPreInvStatus 3 and nStatus 2.
				var cSql = $"UPDATE tWarenlagerplatz set kWmsInventur = {oWmsInventur.kWmsInventur}," +
						$"nPreInvStatus = CASE WHEN nStatus = 2 THEN 1 ELSE nStatus END," +
						$"nStatus = 2, nInvGezaehlt = 0 where kWarenLagerPlatz in( ";
				
				// Appends each key followed by a comma, then removes the last comma and adds ")".
				// Keys 5 and 7 give "in( 5,7)".
				cSql = warenlagerPlatzids.Aggregate(cSql, (current, kWarenlagerplatz) => current + $"{kWarenlagerplatz},");
				cSql = cSql.Remove(cSql.Length - 1) + ")";
				DB.executeCommandSQL(cSql);
			}

			// Clears any message shown in the main view before the window closes.
			oMain.HideMessage();
			Close();
			btInvErstellen.IsEnabled = true;
		}

		private void lvAllePlaetze_FilterChanged(object sender, FilterChangedEventArgs e)
		{
			// Stores the search, so later changes to the range text boxes still apply the same
			// filters.
			oSearchItem = e.Search;
			loadAllePlaetze();
		}

		private void btBack_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void lvAllePlaetze_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// The handler needs a selection and the place-management right. The key is parsed from
			// the row's string value, and a failed parse leaves it at 0. The editor opens only
			// when fillFromDB yields a key above zero.
			if (lvAllePlaetze.SelectedItem == null) return;

			if (!Rechte.Instance.CheckRecht(BenutzerRecht.MODULE_WAWILAGER_ARTIKELSTELLPLAETZE))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000075), MessageType.Error, false);
				return;
			}

			cylatroObject oObject = (cylatroObject)lvAllePlaetze.SelectedItem;
			int.TryParse(oObject.GetStringOrDefault("kWarenLagerPlatz", null), out int kWarenLagerPlatz);
			cylatroWarenlagerplatz oWarenlagerplatz = new cylatroWarenlagerplatz();
			oWarenlagerplatz.fillFromDB(kWarenLagerPlatz);

			if (oWarenlagerplatz.kWarenLagerPlatz > 0)
			{
				WarenlagerplatzAnlegen oWarenlagerplatzAnlegen = new WarenlagerplatzAnlegen(oMain, oWarenlagerplatz);
				oWarenlagerplatzAnlegen.cylatroLagerplatzClosed += oStellplatzUebersicht_cylatroLagerPlatzClosed;
				// The editor is shown as an overlay 1024 wide. Its close event reloads the left
				// list, so any edits made there become visible.
				ShowOverlay(oWarenlagerplatzAnlegen, true, 1024d, ColorMode.Normal);
			}
		}

		private void lvInvPlaetze_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Mirrors the left list's double-click handler. Closing the editor reloads only the
			// left list, and the right list keeps the row objects it already holds.
			if (lvInvPlaetze.SelectedItem == null) return;

			if (!Rechte.Instance.CheckRecht(BenutzerRecht.MODULE_WAWILAGER_ARTIKELSTELLPLAETZE))
			{
				ShowMessage(GlobalWMS.Instance.getFehlertext(202000075), MessageType.Error, false);
				return;
			}

			cylatroObject oObject = (cylatroObject)lvInvPlaetze.SelectedItem;
			int.TryParse(oObject.GetStringOrDefault("kWarenLagerPlatz", null), out int kWarenLagerPlatz);
			cylatroWarenlagerplatz oWarenlagerplatz = new cylatroWarenlagerplatz();
			oWarenlagerplatz.fillFromDB(kWarenLagerPlatz);

			if (oWarenlagerplatz.kWarenLagerPlatz > 0)
			{
				WarenlagerplatzAnlegen oWarenlagerplatzAnlegen = new WarenlagerplatzAnlegen(oMain, oWarenlagerplatz);
				oWarenlagerplatzAnlegen.cylatroLagerplatzClosed += oStellplatzUebersicht_cylatroLagerPlatzClosed;
				ShowOverlay(oWarenlagerplatzAnlegen, true, 1024d, ColorMode.Normal);
			}
		}
	}
}
