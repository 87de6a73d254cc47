/*
 * Shows the positions of one pick list in a filterable grid grouped by storage place and article,
 * plus a pie chart of position counts per status. The grid's SQL is rebuilt from the current
 * filter values on every filter change, and expanding a grid row loads that group's single
 * positions into a nested list. Picking a detail position remembers it in oLastSelectedItem, which
 * the problem-handling button later reads. Closing that dialog clears the selection and reloads
 * both the grid and the chart. Printing goes straight to the workstation's standard printer when
 * one is set, otherwise through a print overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using JetBrains.Annotations;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using melveFen.Classes.Ausgabe.Drucken;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.Models.Ausgabe;
using prireTec.Exceptions;
using talteNor.Actions;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WMS.Views.WA
{
	public partial class Picklistendetails : BaseView, INotifyPropertyChanged
	{
		/// <summary>
		/// Fired after the overlay is closed with the back button, so a subscriber can react to the
		/// finished edit.
		/// </summary>
		public readonly SimpleAction ActionEditPickPos = new SimpleAction();
		private readonly cylatroPicklisteposList lPicklistePos = new cylatroPicklisteposList();
		private readonly int kPickliste;
		/// <summary>
		/// Captured at construction, so the view must be created on a thread with a synchronization
		/// context (the WPF UI thread); chart continuations run there.
		/// </summary>
		private TaskScheduler context = TaskScheduler.FromCurrentSynchronizationContext();

		private cylatroObject oLastSelectedItem = new cylatroObject();
		private SearchItem oSearchItem = new SearchItem();

		/// <summary>
		/// Stays true until the first grid load finishes, so row-details events raised during that
		/// load are ignored.
		/// </summary>
		private bool OnStartup = true;

		public Picklistendetails(MainView oMain, int kPickliste)
			: base(oMain)
		{
			// Assigned before InitializeComponent and the first load, because both the grid query
			// and the title use it.
			this.kPickliste = kPickliste;
			InitializeComponent();
			lvPicklistePos.ConfigurationElementId = 336;
			Header.Title = string.Format("Pickliste: {0}", kPickliste);
			lvPicklistePos.RegisterTextBoxFilter("tbBestellung", "Bestellung");
			lvPicklistePos.RegisterTextBoxFilter("tbCharge", "Charge");
			lvPicklistePos.RegisterTextBoxFilter("tbMHD", "MHD");
			lvPicklistePos.RegisterTextBoxFilter("tbArtikel", "Artikel");
			// The item values are the nStatus codes written into the SQL filter; "0" means no
			// status filter.
			lvPicklistePos.RegisterComboBoxFilter("cbStatus", new List<WMS.Controls.ComboBoxItem>
			{
				new WMS.Controls.ComboBoxItem("Alle Status", "0", null),
				new WMS.Controls.ComboBoxItem("Angelegt", "10", null),
				new WMS.Controls.ComboBoxItem("Gepickt", "20", null),
				new WMS.Controls.ComboBoxItem("In Box", "30", null),
				new WMS.Controls.ComboBoxItem("Gedruckt", "35", null),
				new WMS.Controls.ComboBoxItem("Verpackt", "40", null)
			});
			lvPicklistePos.FilterChanged += lvPicklistePos_FilterChanged;
			aktualisiereLvPicklistePos();
			// Cleared only after the initial load, so from here on expanding a row fills its
			// details.
			OnStartup = false;

			PieChartPickPosStatus.Title = "Status der Positionen";
			loadPickPosPie();
		}

		public event PropertyChangedEventHandler PropertyChanged;
		public void Reload()
		{
			aktualisiereLvPicklistePos();
			loadPickPosPie();
		}

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Der Kuchen mit den Originalcharts wird hier gefüllt.
		/// <br /> <br />
		/// f($) => Void
		/// </summary>
		private void loadPickPosPie()
		{
			try
			{
				// The grouped status query runs on a worker thread; the continuation on context
				// pushes the result into the chart on the UI thread. A faulted task is dropped and
				// the chart stays unchanged, and the catch only covers scheduling the task.
				Task<List<KeyValuePair<string, int>>>.Factory.StartNew(() => getPickposStatus())
				.ContinueWith(bs =>
				{
					if (bs.Exception != null) return;
					PieChartPickPosStatus.setCharts(bs.Result, 4);
				}, context);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Der ListView für die offenen Pickpositionen wird hier gefüllt.
		/// </summary>
		private void lvPicklistePos_FilterChanged(object sender, FilterChangedEventArgs e)
		{
			oSearchItem = e.Search;
			aktualisiereLvPicklistePos();
		}

		/// <summary>
		/// Fragt die Pickpositionsstati ab und gibt sie zurück.
		/// <br /> <br />
		/// f($) => List of KeyValuePair of type String and Int
		/// </summary>
		private List<KeyValuePair<string, int>> getPickposStatus()
		{
			List<KeyValuePair<string, int>> lData = new List<KeyValuePair<string, int>>();
			cylatroPicklisteposList oPosList = new cylatroPicklisteposList();
			// Fills one row per status, with the position count in nPickPos.
			oPosList.fillWithAllGroupByStatus(kPickliste);
			string sStatus;
			KeyValuePair<string, int> kData;

			foreach (cylatroPicklistepos oCylatroPicklistepos in oPosList)
			{
				sStatus = "";
				// Maps each status code to the chart label. Status 35 and any code not listed get
				// an empty label. Example: a row with nStatus 20 and nPickPos 5 becomes
				// ("Gepickt", 5).
				switch (oCylatroPicklistepos.GetInt32OrDefault("nStatus"))
				{
					case 10:	//neu
						sStatus = "Angelegt";
						break;
					case 20:	//gescannt
						sStatus = "Gepickt";
						break;
					case 30:	//in Box
						sStatus = "In Box";
						break;
					case 40:	//verpackt
						sStatus = "Verpackt";
						break;
					case 35:
						sStatus = "";
						break;
				}

				kData = new KeyValuePair<string, int>(sStatus, oCylatroPicklistepos.GetInt32OrDefault("nPickPos"));
				lData.Add(kData);
			}
			return lData;
		}

		private void PrintPickliste(int kPickliste)
		{
			cylatroPickliste oCylatroPickliste = new cylatroPickliste();
			oCylatroPickliste.fillFromDB(kPickliste);

			// With a standard printer set, the list is printed directly; the value "Drucker aus
			// Vorlage" is passed as an empty printer name.
			if (!string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard))
			{
				try
				{
					WMSDrucken.drucken(oCylatroPickliste, GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard);
					PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(202000086), kPickliste), zenreNoBase.Typ.Picking);
					// The print date is saved only after drucken returns; a missing template
					// leaves dGedruckt unchanged, and any other exception propagates to the
					// caller.
					oCylatroPickliste.dGedruckt = DateTime.Now;
					oCylatroPickliste.Save();
				}
				catch (VorlageNichtGefundenException)
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);
					PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNoBase.Typ.Picking);
				}
			}
			else
			{
				cylatroDruckControl oCYLATRODruckControl = new cylatroDruckControl(fr);
				oCYLATRODruckControl.PushInformation(oCylatroPickliste);
				ShowOverlay(oCYLATRODruckControl, false, 500);
			}
		}

		private static string SqlText(string sValue)
		{
			// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. O'Neil
			// becomes O''Neil; null becomes an empty string.
			return sValue == null ? "" : sValue.Replace("'", "''");
		}

		private void aktualisiereLvPicklistePos()
		{
			lPicklistePos.fillListFromDB(string.Format("Select * From tPicklistepos where kPickliste = {0}", kPickliste));
			// Groups the positions per storage place and article. cStatus is 10 when all positions
			// are 10, 11 when the lowest is 10 but some are higher, else the lowest status:
			// statuses 10 and 20 give 11, 20 and 30 give 20. nExpress adds up the express flags of
			// the orders' shipping methods.
			string sQuery = @"SELECT tWarenlagerPlatz.cName as cLagerPlatz, tWarenlagerPlatz.kWarenlagerplatz, tWarenlagerPlatz.nSort, SUM(tPicklistePos.fAnzahl) as fAnzahl, tArtikel.cArtNr, tArtikelBeschreibung.cName, tArtikel.kArtikel,
                                CASE MIN(tPicklistePos.nStatus) WHEN 10 THEN 
                                    CASE MAX(tPicklistePos.nStatus) WHEN 10 THEN 10
                                                                        ELSE 11 END
                                ELSE MIN(tPicklistePos.nStatus) END as cStatus, tPicklistePos.kPickliste,
                                MAX(tBestellung.nPrio) nPriorisiert,
	                            SUM(ISNULL(tversandart.nExpress,0)) nExpress
                                from tPicklistePos
                            JOIN tArtikel ON tArtikel.kArtikel = tPicklistePos.kArtikel
                            JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                            JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                            JOIN tWarenlagerPlatz ON tWarenlagerPlatz.kWarenlagerPlatz = tPicklistePos.kWarenlagerPlatz
                            JOIN tBestellpos ON tBestellpos.kBestellpos = tPicklistepos.kBEstellpos
                            JOIN Versand.vBestellPosLieferInfo ON Versand.vBestellPosLieferInfo.kBestellpos = tBestellpos.kBestellpos
                            JOIN tBEstellung ON tBestellung.kBEstellung = tBEstellpos.tBEstellung_kBestellung 
                            LEFT JOIN tbestellungWMSFreigabe ON tbestellungWMSFreigabe.kBestellung = tBestellung.kBestellung  AND tBEstellungWMSFreigabe.nAktiv = 1
                            LEFT JOIN tversandart ON tversandart.kVersandArt = tBestellung.tVersandArt_kVersandArt ";

			// The pick list condition always comes first, so each filter below is appended with
			// "and".
			string sWhereClause = string.Format(" WHERE tPicklistePos.kPickliste = {0} ", kPickliste);

			int nStatus;
			// Empty, "0" or non-numeric status values add no condition.
			if (!string.IsNullOrWhiteSpace(oSearchItem.Get("cbStatus").asString()) && oSearchItem.Get("cbStatus").asString() != "0" && int.TryParse(oSearchItem.Get("cbStatus").asString(), out nStatus))
			{
				sWhereClause += string.Format(" and tPicklistePos.nStatus = {0} ", nStatus);
			}
			if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbBestellung").asString()))
			{
				sWhereClause += string.Format(" and tBestellung.cBestellNr like '%{0}%' ", SqlText(oSearchItem.Get("tbBestellung").asString()));
			}
			if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbCharge").asString()))
			{
				// Joins have to be appended to sQuery before the WHERE clause is attached; charge
				// and MHD share one join, so the MHD branch adds it only when no charge filter
				// added it already.
				sQuery += " JOIN tWarenlagereingang ON tWarenlagereingang.kWarenlagereingang = tPicklistePos.kWarenlagereingang ";
				sWhereClause += string.Format(" and tWarenlagereingang.cChargenNr = '{0}' AND twarenlagereingang.fanzahlaktuell > 0 ", SqlText(oSearchItem.Get("tbCharge").asString()));
			}
			if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbMHD").asString()))
			{
				if (string.IsNullOrWhiteSpace(oSearchItem.Get("tbCharge").asString()))
					sQuery += " JOIN tWarenlagereingang ON tWarenlagereingang.kWarenlagereingang = tPicklistePos.kWarenlagereingang ";
				// The MHD is compared as text in SQL Server style 104 (dd.mm.yyyy), so the filter
				// must be typed in that form; like the charge filter it keeps only receipts with
				// stock left.
				sWhereClause += string.Format(" AND convert(varchar,tWarenlagerEingang.dMHD, 104) = '{0}' AND twarenlagereingang.fanzahlaktuell > 0 ", SqlText(oSearchItem.Get("tbMHD").asString()));
			}
			if (!string.IsNullOrWhiteSpace(oSearchItem.Get("tbArtikel").asString()))
			{
				sWhereClause += string.Format(" and (tArtikel.cArtnr like '%{0}%' or tArtikel.cBarcode like '%{0}%' or tArtikelBeschreibung.cName  like '%{0}%') ", SqlText(oSearchItem.Get("tbArtikel").asString()));
			}
			// Sorts by place order with places lacking nSort placed last, then by place name.
			lvPicklistePos.Initialize(sQuery + sWhereClause + @" GROUP BY tWarenlagerPlatz.cName, tWarenlagerPlatz.kWarenlagerplatz , tWarenlagerPlatz.nSort,  tArtikel.cArtNr, tArtikelBeschreibung.cName, tArtikel.kArtikel, tPicklistePos.kPickliste", "isnull(nSort,9999999), cLagerPlatz", 120);
		}

		private void btPrint_Click(object sender, RoutedEventArgs e)
		{
			PrintPickliste(kPickliste);
		}

		private void oPicklistendetails_cylatroPickProblemlösungClosed(object sender, EventArgs e)
		{
			// The dialog may have changed or removed the selected position, so the selection is
			// dropped and everything reloaded.
			oLastSelectedItem = null;
			btPosDelete.IsEnabled = false;
			Reload();
		}

		private void btPosDelete_Click(object sender, RoutedEventArgs e)
		{
			if (oLastSelectedItem != null)
			{
				// Needs the pick-problem right; without it an error is shown and nothing opens.
				if (!Rechte.Instance.CheckRecht(BenutzerRecht.pickproblembehandeln))
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000074), MessageType.Error, false);
					return;
				}
				int kArtikel = oLastSelectedItem.GetInt32OrDefault("kArtikel");
				int localkPickliste = oLastSelectedItem.GetInt32OrDefault("kPickliste");
				int kBestellpos = oLastSelectedItem.GetInt32OrDefault("kBestellung");
				int kWarenlagerplatz = oLastSelectedItem.GetInt32OrDefault("kWarenlagerplatz");
				// The selected detail row must carry positive ids and belong to this pick list;
				// otherwise an error message is shown.
				if (kArtikel > 0 && localkPickliste == kPickliste && kBestellpos > 0 && kWarenlagerplatz > 0)
				{
					cylatroPickProblemloesung oCylatroPickProblemloesung = new cylatroPickProblemloesung(
					fr,
					kArtikel,
					oLastSelectedItem.GetStringOrDefault("dMHD"),
					oLastSelectedItem.GetStringOrDefault("cChargenNr"),
					kBestellpos,
					oLastSelectedItem.GetInt32OrDefault("nStatus"),
					oLastSelectedItem.GetInt32OrDefault("nBox"),
					kPickliste,
					kWarenlagerplatz);
					// Subscribed before showing, so closing the dialog triggers the reload.
					oCylatroPickProblemloesung.cylatroPickProblemloesungClosed += oPicklistendetails_cylatroPickProblemlösungClosed;
					if (oCylatroPickProblemloesung.bContentExists)
					{
						ShowOverlay(oCylatroPickProblemloesung, true, 1024);
					}
				}
				else
				{
					ShowMessage(GlobalWMS.Instance.getFehlertext(202000211), MessageType.Error, false);
				}
			}
		}

		private void BtBack_Click(object sender, RoutedEventArgs e)
		{
			// The overlay is hidden before subscribers of ActionEditPickPos run.
			HideOverlay(false);
			ActionEditPickPos.Fire();
		}

		private void lvPicklistePos_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
		{
			if (OnStartup)
			{
				return;
			}
			System.Windows.Controls.ListView oChild = e.DetailsElement as System.Windows.Controls.ListView;
			if (e.Row == null || oChild == null)
			{
				return;
			}
			cylatroObject oCylatroObject = e.Row.Item as cylatroObject;
			if (oCylatroObject == null)
			{
				return;
			}

			btPosDelete.IsEnabled = false;
			cylatroPicklisteposList lo = new cylatroPicklisteposList();
			// Loads the single positions of the expanded place and article with the same filter
			// values as the grid, so the details match the group.
			lo.fillListOffenePickpositionenDetails(oCylatroObject.GetStringOrDefault("kPickliste"),
				oCylatroObject.GetStringOrDefault("kWarenlagerplatz"),
				oCylatroObject.GetStringOrDefault("kArtikel"),
				oSearchItem.Get("cbStatus").asString(),
				oSearchItem.Get("tbArtikel").asString(),
				oSearchItem.Get("tbBestellung").asString(),
				oSearchItem.Get("tbCharge").asString(),
				oSearchItem.Get("tbMHD").asString());

			string sAuftrag = "";
			bool isSameAuftrag = true;
			// Keeps the first order key seen and sets isSameAuftrag to false on any different one.
			// Orders 5, 5 give 5; orders 5, 7 give 0; an empty list leaves sAuftrag empty, the
			// parse fails and the result is 0.
			foreach (cylatroPicklistepos oCylatroPicklistepos in lo)
			{

				if (oCylatroPicklistepos.GetStringOrDefault("kBestellung") != sAuftrag && sAuftrag != "")
				{
					isSameAuftrag = false;
				}
				else
				{
					sAuftrag = oCylatroPicklistepos.GetStringOrDefault("kBestellung");
				}
			}
			int lAuftrag;
			if (isSameAuftrag)
			{
				int.TryParse(sAuftrag, out lAuftrag);
			}
			else
			{
				lAuftrag = 0;
			}
			AuftragDetails.Bestellung = lAuftrag;

			oChild.ItemsSource = lo;
			// New details replace any earlier selection, so the delete button (disabled above)
			// waits for a new pick.
			oLastSelectedItem = null;
		}

		private void lvPositionsdetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The button is enabled before the selected item is checked.
			btPosDelete.IsEnabled = true;
			System.Windows.Controls.ListView oLv = sender as System.Windows.Controls.ListView;

			cylatroObject oCylatroObject = oLv.SelectedItem as cylatroObject;
			if (oCylatroObject != null)
			{
				// Shows the order of the chosen position and remembers the row for the
				// problem-handling dialog.
				AuftragDetails.Bestellung = oCylatroObject.GetInt32OrDefault("kBestellung");
				oLastSelectedItem = oCylatroObject;
			}
		}
	}
}
