/*
 * Code-behind for a WPF packing screen that works either from picklists or, in order mode, from a
 * list of open orders, and exposes many Visibility properties that raise PropertyChanged for XAML
 * bindings. The first constructor sets up the picklist or order view; the second opens the screen
 * for one known picklist, article and quantity with most inputs locked. Both constructors call
 * initGUI before touching any named control, since it runs InitializeComponent, and initGUI also
 * starts a one-second timer that keeps calling setArtikelFocus. Seven flag setters also announce
 * vShowLegend, whose value is computed from those flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using CYLATRO.Shipping;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using prireTec.classes.virtualDBClasses;
using cyteVo;
using lormeDor;
using lormeDor.Exceptions;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using CYLATRO.Common.Forms.ListView;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.WA {
	/// <summary>
	/// Interaktionslogik für EazyShipping2.xaml
	/// </summary>
	public partial class EazyShipping2 : ModalUserControl, INotifyPropertyChanged {
		List<string> lPickListIDArtikel = new List<string>();
		private readonly Mode eMode;
		private bool IsButtonFocused;
		private bool IsButtonFocusedForArtikelDetails;
		/// <summary>
		/// Created at most once by StartKeepArtikelFocusTask, which checks this field for null.
		/// </summary>
		private DispatcherTimer _keepArtikelFocusTask;
		private Visibility _vShowArtikel;

		private Visibility _vShowAuftragModus;

		private Visibility _vShowArtikelDet;
		private Visibility _vShowAuftraege;
		private Visibility _vShowAuftragDet;
		private Visibility _vShowEbayFremd;
		private Visibility _vShowEditButtonExpander;
		private Visibility _vShowFreiPos;
		private Visibility _vShowGeschenkverpackungen;
		private Visibility _vShowInAktiv;
		private Visibility _vShowLagerAktiv;
		private Visibility _vShowPack;
		private Visibility _vShowPickPos;
		private Visibility _vShowPl;
		private Visibility _vShowStueckliste;
		private Visibility _vShowVariation;
		private Visibility _vShowtbVersand;
		private Visibility _vVerpackstatus;
		private FocusedAfterScan eFocusedAfterScan;
		private int nDruckPaketeCount;
		private BestellungsPackListe oGlobalBestellungsPackListe;
		private DateTime oTimerGlobal;
		private DispatcherTimer oTimerMinusButton;
		private DispatcherTimer oTimerPlusButton;
		/// <summary>
		/// Created only in the non-order branch of the first constructor; it stays null in order
		/// mode and in the second constructor.
		/// </summary>
		private DispatcherTimer timerRefresh;
		private SearchItem oSearchItem = new SearchItem();

		/// <summary>
		/// Sets the legend flags before initGUI, then configures controls. In order mode it moves
		/// btPickliste to column 0 and returns early, so no refresh timer exists; otherwise it
		/// prepares picklist selection and refreshes every 30 seconds.
		/// </summary>
		public EazyShipping2(MainView oMain, Mode Modus) : base(oMain) {
			vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = vShowGeschenkverpackungen = vShowEbayFremd = Visibility.Collapsed;
			vShowAuftraege = Visibility.Collapsed;
			Pakete = new ObservableCollection<PaketeInfo>();
			eMode = Modus;
			initGUI();
			InitialFocus = tbPickliste;
		    tbArtikel.Visibility = Visibility.Hidden;
            // The vShowtbVersand setter ignores this when the warehouse option istWAVersandartScan
            // is off.
            vShowtbVersand = Visibility.Hidden;
			btVerpacken.IsEnabled = false;
			btSplitt.Visibility = Visibility.Collapsed;
			btLastArt.Visibility = Visibility.Collapsed;
			tbMenge.Visibility = Visibility.Collapsed;
			vShowPl = Visibility.Collapsed;
			vShowArtikel = Visibility.Visible;
			vVerpackstatus = Visibility.Collapsed;
			vShowPickPos = Visibility.Collapsed;
			btPickliste.IsEnabled = false;
			btPicklisteDrucken.Visibility = Visibility.Hidden;
			vShowAuftragModus = Visibility.Collapsed;
			btNeuPaket.IsEnabled = btPackEntf.IsEnabled = false;
			// Must run after initGUI because it sets flags on btNeuPaket and btPackEntf.
			CheckRechteNeuPakete();
			if (Modus == Mode.Auftrag) {
				btPickliste.SetValue(Grid.ColumnProperty, 0);
				btPickliste.HorizontalAlignment = HorizontalAlignment.Left;
				btNichtLieferbare.Visibility = Visibility.Visible;
				initGUIAuftragsMode();
				return;
			} else {
				initPicklistenAuswahl();
				timerRefresh = new DispatcherTimer();
				timerRefresh.Interval = TimeSpan.FromSeconds(30);
				timerRefresh.Tick += timer_Tick;
				timerRefresh.Start();
			}
		}

		/// <summary>
		/// Opens the screen with mode AufrufDurchWE for a given picklist, order and article. It
		/// fills and locks the picklist, article and position inputs, loads the positions, then
		/// checks the article with direct booking disabled.
		/// </summary>
		public EazyShipping2(MainView oMain, int kPickliste, int kBestellung, string cArtNr, decimal fAnzahl,
		                     string cCharge = null, string cMHD = null) : base(oMain) {
			vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = vShowGeschenkverpackungen = vShowEbayFremd = Visibility.Collapsed;
		    eMode = Mode.AufrufDurchWE;
			Pakete = new ObservableCollection<PaketeInfo>();
			vShowPl = Visibility.Collapsed;
			vVerpackstatus = Visibility.Collapsed;
			vShowPickPos = Visibility.Collapsed;
			vShowAuftragModus = Visibility.Collapsed;
			vShowAuftraege = Visibility.Collapsed;
			initGUI();
			btPLAuswahl.Visibility = Visibility.Collapsed;
			btPicklisteDrucken.Visibility = Visibility.Hidden;
			CheckRechteNeuPakete();
			tbPickliste.Text = kPickliste.ToString();
			tbMenge.Text = fAnzahl.ToString();
			// The quantity box is shown only above one: fAnzahl 1 gives Hidden, 2 gives Visible.
			tbMenge.Visibility = fAnzahl > 1 ? Visibility.Visible : Visibility.Hidden;
			tbArtikel.Text = cArtNr;
			lvPickpos.IsEnabled = btPickliste.IsEnabled = tbArtikel.IsEnabled = tbPickliste.IsEnabled = false;
			btPickliste.Visibility = Visibility.Collapsed;
		    aktualisierePickposListe();
			// Throws ArgumentException from the string overload when GetPickListe yields 0.
			CheckArtikel(tbPickliste.Text.Trim(), cArtNr, false);
			// The order key travels on the button's Tag.
			btVerpacken.Tag = kBestellung;
			btVerpacken.Visibility = Visibility.Visible;
			btSplitt.Visibility = Visibility.Collapsed;
			btLastArt.Visibility = Visibility.Collapsed;
			lvPakete.Visibility = Visibility.Collapsed;
		    cbVersandart.Visibility = Visibility.Visible;
            vShowtbVersand = Visibility.Visible;
            // With istWAVersandartScan off, the setter above did nothing and the getter returns
            // Collapsed, so initial focus moves to tbVersand only when that option is on.
            if (vShowtbVersand == Visibility.Visible) {
                InitialFocus = tbVersand;
            }
        }

		/// <summary>
		/// Write-only. It writes the vShowPickPos backing field without announcing vShowPickPos,
		/// but it does update vShowEditButtonExpander.
		/// </summary>
		public Visibility AlterMengeButtonPressed {
			set {
				_vShowPickPos = value;
				vShowEditButtonExpander = value;
				OnPropertyChanged("AlterMengeButtonPressed");
			}
		}

		/// <summary>
		/// Setting this also sets vShowEditButtonExpander to the same value.
		/// </summary>
		public Visibility vShowPickPos {
			get { return _vShowPickPos; }
			set {
				_vShowPickPos = value;
				vShowEditButtonExpander = value;
				OnPropertyChanged("vShowPickPos");
			}
		}

		public Visibility vShowAuftraege {
			get { return _vShowAuftraege; }
            set {
                _vShowAuftraege = value;
                OnPropertyChanged("vShowAuftraege");
            }
		}

		public Visibility vShowPack {
			get { return _vShowPack; }
            set
            {
                _vShowPack = value;
                OnPropertyChanged("vShowPack");
            }
		}

		public Visibility vVerpackstatus {
			get { return _vVerpackstatus; }
			set {
				_vVerpackstatus = value;
				OnPropertyChanged("vVerpackstatus");
			}
		}

		public Visibility vShowAuftragDet {
			get { return _vShowAuftragDet; }
			set {
				_vShowAuftragDet = value;
				OnPropertyChanged("vShowAuftragDet");
			}
		}

		public Visibility vShowArtikelDet {
			get { return _vShowArtikelDet; }
			set {
				_vShowArtikelDet = value;
				OnPropertyChanged("vShowArtikelDet");
			}
		}

		public Visibility vShowStueckliste {
			get { return _vShowStueckliste; }
			set {
				_vShowStueckliste = value;
				OnPropertyChanged("vShowStueckliste");
				OnPropertyChanged("vShowLegend");
			}
		}

		public Visibility vShowFreiPos {
			get { return _vShowFreiPos; }
			set {
				_vShowFreiPos = value;
				OnPropertyChanged("vShowFreiPos");
				OnPropertyChanged("vShowLegend");
			}
		}

		/// <summary>
		/// Visible when at least one of the seven item-type flags is Visible. Each of those setters
		/// raises a change for this name so the binding re-reads it.
		/// </summary>
		public Visibility vShowLegend {
			get {
				return vShowFreiPos == Visibility.Visible || vShowStueckliste == Visibility.Visible || vShowLagerAktiv == Visibility.Visible ||
				       vShowVariation == Visibility.Visible || vShowInAktiv == Visibility.Visible
				       || vShowGeschenkverpackungen == Visibility.Visible || vShowEbayFremd == Visibility.Visible
					? Visibility.Visible
					: Visibility.Collapsed;
			}
		}

		public Visibility vShowLagerAktiv {
			get { return _vShowLagerAktiv; }
			set {
				_vShowLagerAktiv = value;
				OnPropertyChanged("vShowLagerAktiv");
				OnPropertyChanged("vShowLegend");
			}
		}

		public Visibility vShowVariation {
			get { return _vShowVariation; }
			set {
				_vShowVariation = value;
				OnPropertyChanged("vShowVariation");
				OnPropertyChanged("vShowLegend");
			}
		}

		public Visibility vShowInAktiv {
			get { return _vShowInAktiv; }
			set {
				_vShowInAktiv = value;
				OnPropertyChanged("vShowInAktiv");
				OnPropertyChanged("vShowLegend");
			}
		}

		public Visibility vShowPl {
			get { return _vShowPl; }
			set {
				_vShowPl = value;
				OnPropertyChanged("vShowPl");
			}
		}

		public Visibility vShowAuftragModus {
			get { return _vShowAuftragModus; }
			set {
				_vShowAuftragModus = value;
				OnPropertyChanged("vShowAuftragModus");
			}
		}

		public Visibility vShowArtikel {
			get { return _vShowArtikel; }
			set {
				_vShowArtikel = value;
				OnPropertyChanged("vShowArtikel");
			}
		}

		public Visibility vShowtbVersand {
			// Reports Collapsed whatever is stored while the scan option is off, and the setter
			// then leaves the field unchanged.
			get { return GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVersandartScan ? _vShowtbVersand : Visibility.Collapsed; }
		    set {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVersandartScan) {
                    return;
                }
                _vShowtbVersand = value;
		        OnPropertyChanged("vShowtbVersand");
            } 
		}

		public Visibility vShowGeschenkverpackungen {
			get { return _vShowGeschenkverpackungen; }
			set {
				_vShowGeschenkverpackungen = value;
				OnPropertyChanged("vShowGeschenkverpackungen");
				OnPropertyChanged("vShowLegend");
			}
		}


		public Visibility vShowEbayFremd {
			get { return _vShowEbayFremd; }
			set {
				_vShowEbayFremd = value;
				OnPropertyChanged("vShowEbayFremd");
				OnPropertyChanged("vShowLegend");
			}
		}

		/// <summary>
		/// Read from the warehouse option on each get and never announced, so a later change to the
		/// option is not pushed to the binding.
		/// </summary>
		public Visibility vShowArtikelButtons {
			get { return GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istEazyShippingArtikelButton ? Visibility.Visible : Visibility.Collapsed; }
		}

		public Visibility vShowEditButtonExpander {
			// In the Packtisch application this is always Collapsed, regardless of the stored
			// value.
			get { return IsPacktischProcess ? Visibility.Collapsed : _vShowEditButtonExpander; }
			set {
				_vShowEditButtonExpander = value;
				OnPropertyChanged("vShowEditButtonExpander");
			}
		}


		public Visibility vShowPicklistenVorlage {
			get { return IsPacktischProcess == false ? Visibility.Visible : Visibility.Collapsed; }
		}

		private ObservableCollection<PaketeInfo> Pakete { get; set; }

		private bool IsPacktischProcess {
			get { return GlobalWMS.Instance.AktivApplication == Applikation.Packtisch; }
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Reloads the list that matches the mode chosen at construction: open orders in order
		/// mode, open picklists otherwise.
		/// </summary>
		public void Reload() {
			if (eMode == Mode.Auftrag) {
				loadOffeneAuftraege();
			} else {
				loadOffenePicklisten();
			}
		}


		private void loadOffeneAuftraege() {
			WMS.Controls.cylatroVirtualListView oVirtualList = lvAuftraege;
			// Feeds the virtual list the SQL for packing-table orders of the current warehouse,
			// sorted by dErstellt descending.
			oVirtualList.Initialize(cylatroBestellungList.GetBestellungenForPacktischSql(GlobalWMS.Instance.cylatroWarenlager.kWarenLager), "dErstellt", 120, true, ListSortDirection.Descending);
		}


		protected void OnPropertyChanged(string name) {
			// Copies the handler to a local so a subscriber removed between the null check and the
			// call cannot cause a null invocation.
			PropertyChangedEventHandler a = PropertyChanged;
			if (a != null) {
				a(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// Reloads picklists only while this screen is the current view, the picklist box is
		/// enabled and a user key above zero is logged in. If the view changes or the box is
		/// disabled, the timer is stopped; a missing login only skips the tick.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			if (GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.EazyShipping && tbPickliste.IsEnabled) {
				if (DB.kAngemeldeterBenutzer > 0) {
					loadOffenePicklisten();
				}
			} else {
				timerRefresh.Stop();
			}
		}

		private void ResetPicklistenTimer() {
			timerRefresh.Interval = TimeSpan.FromSeconds(30);
		}

		/// <summary>
		/// Only sets PermissionNeeded to true when the right is missing and never resets it.
		/// Packtisch checks a separate right in order mode, and applications other than the two
		/// listed change nothing.
		/// </summary>
		private void CheckRechteNeuPakete() {
			switch (GlobalWMS.Instance.AktivApplication) {
				case Applikation.Eazyshipping:
					if (!Rechte.Instance.CheckRecht(BenutzerRecht.WEB_WMS_WA_EAZYSHIPPING_PAKETHINZUFUEGEN)) {
						btNeuPaket.PermissionNeeded = btPackEntf.PermissionNeeded = true;
					}
					break;
				case Applikation.Packtisch:
					if (eMode == Mode.Auftrag) {
						if (!Rechte.Instance.CheckRecht(BenutzerRecht.WEB_WMS_WA_PACKTISCH_PAKETHINZUFUEGEN_AUFTRAG)) {
							btNeuPaket.PermissionNeeded = btPackEntf.PermissionNeeded = true;
						}
					} else if (!Rechte.Instance.CheckRecht(BenutzerRecht.WEB_WMS_WA_PACKTISCH_PAKETHINZUFUEGEN)) {
						btNeuPaket.PermissionNeeded = btPackEntf.PermissionNeeded = true;
					}
					break;
			}
		}

		private void SetRechte() {
			// PermissionNeeded is true exactly when the user lacks the order-editing right.
			btEdit.PermissionNeeded = !Rechte.Instance.CheckRecht(BenutzerRecht.WEB_WMS_ADMIN_BESTELLUNGBEARBEITEN);
		}

		private void SetWikiLink() {
			switch (GlobalWMS.Instance.AktivApplication) {
				case Applikation.Eazyshipping:
					cTitel.WikiUrl = "http://shortlink.example/5hax1";
					break;
				case Applikation.Packtisch:
					// Packtisch titles depend on the mode; Eazyshipping keeps its title and only
					// gets its wiki link.
					cTitel.Title = eMode == Mode.Auftrag
						? "Auftrag verpacken"
						: "Pickliste verpacken"; 
					cTitel.WikiUrl = "http://shortlink.example/tcl9u";
					break;
			}
		}

		private void initGUI() {
			// Must come first: the named controls used below and by the constructors exist only
			// after this call.
			InitializeComponent();
		    SetRechte();
		    SetWikiLink();
		    lvArtikel.ConfigurationElementId = 330;
			lvPakete.ConfigurationElementId = 333;
		   
			lvPicklisten.ConfigurationElementId = 331;
			lvPickpos.ConfigurationElementId = 332;
			// setGuiText is queued at Background priority, so it runs after this call chain and
			// after higher-priority dispatcher work.
			Action x = setGuiText;
			Dispatcher.BeginInvoke(x, DispatcherPriority.Background);

		    InitVersandarten();

		    // The status filter offers two entries with values "1" and "2", whose captions come
		    // from getFehlertext.
		    lvPickpos.RegisterComboBoxFilter("cbStatus", new List<ComboBoxItem>
		    {
		        new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000247), "1"),
		        new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000248), "2")
		    });
		    lvPickpos.FilterChanged += lvPickpos_FilterChanged;
		    lvPickpos.ItemsSource = new cylatroPicklisteposList();


            StartKeepArtikelFocusTask();
            setupForNewBestellung();
		}

		private void InitVersandarten() {
			cylatroVersandartList oVersandarten = new cylatroVersandartList();
			// Loads only own, active shipping types, ordered by name; properties missing on the
			// class are ignored.
			oVersandarten.fillListFromDB("select * from tversandart where nEigeneVersandart = 1 and cAktiv = 'Y' ORDER BY cName", MissingPropertiesMode.Ignore);
			// A placeholder entry with value "0" is always added first, ahead of the loaded
			// shipping types.
			ComboBoxItem oItem = new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000204), "0");
			cbVersandart.Items.Add(oItem);

            foreach (cylatroVersandart oVersandart in oVersandarten) {
                // Each item carries the shipping type key as its value and the full object
                // alongside.
                oItem = new ComboBoxItem(oVersandart.cName, oVersandart.kVersandArt.ToString(), oVersandart);
                cbVersandart.Items.Add(oItem);
            }
        }
		
		private void initGUIAuftragsMode() {
			lvAuftraege.ConfigurationElementId = 394;
			// The chained assignment shows the order box and sets the order-mode flag to Visible.
			tbAuftrag.Visibility = vShowAuftragModus = Visibility.Visible;
			vShowAuftraege = Visibility.Visible;
			tbPickliste.Visibility = Visibility.Collapsed;
			btPickliste.Visibility = Visibility.Collapsed;
			vShowArtikel = Visibility.Collapsed;
			loadOffeneAuftraege();
		}

		private void initPicklistenAuswahl() {
			// A start context above zero preselects that picklist and checks it; zero or less
			// opens the free picklist selection instead.
			var kPicklist = GlobalWMS.Instance.GetAndClearStartkontext();
			if (kPicklist > 0) {
				tbPickliste.Text = kPicklist.ToString();
				// Switches off the selection state at Background priority, after the synchronous
				// check below has run.
				Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => setPicklistenAuswahlState(false)));
				bool bWirdBearbeitet;
				bool istPacktisch = false;
				// The out flags are not used here; positions are refreshed only when
				// checkPickliste returns true.
				if (checkPickliste(kPicklist.ToString(), out bWirdBearbeitet, out istPacktisch)) {
					aktualisierePickposListe();
				}
			} else {
				setPicklistenAuswahlState(true);
			}
		}


		private void StartKeepArtikelFocusTask() {
			if (_keepArtikelFocusTask == null) {
				// Input priority with a one-second interval; it keeps running while other views
				// are active and only acts when this screen or AuftragVerpacken is current.
				_keepArtikelFocusTask = new DispatcherTimer(DispatcherPriority.Input);
				_keepArtikelFocusTask.Interval = new TimeSpan(0, 0, 0, 1);
				_keepArtikelFocusTask.Tick += (sender, args) => {
					if (GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.EazyShipping ||
					    GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.AuftragVerpacken) {
						setArtikelFocus();
					}
				};
				_keepArtikelFocusTask.Start();
			}
		}

		/// <summary>
		/// The string is used only in the error message; the picklist key comes from GetPickListe,
		/// and a result of 0 throws before the int overload is called.
		/// </summary>
		private void CheckArtikel(string cPickliste, string cInputArtikel, bool bDirektBuchenMöglich = true) {
			int kPickliste = GetPickListe();
			if(kPickliste == 0) {
				throw new ArgumentException("Fehler beim Parsen von Pickliste '" + cPickliste + "'");
			}
			CheckArtikel(kPickliste, cInputArtikel, bDirektBuchenMöglich);
		}
	}
}
