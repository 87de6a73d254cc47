/*
 * Runs the packing screen for shipping boxes. It lists the boxes ready for packing and validates a
 * scanned box. For a valid box it shows the box's articles and lets the packer split the contents
 * into packages, each with a shipping method and a weight. A scan in tbBox goes through
 * checkTheBox, then either CheckForTeilliefern or SetUpForBoxScan, which builds
 * oGlobalBoxPackliste, presets weight and method and assigns the box to the user. Packages collect
 * in Pakete, where an entry without oVersandart is an open placeholder that setPaket completes.
 * btVerpacken_Click passes the order key from btVerpacken.Tag and the box id from tbBoxInfo.Tag to
 * verpackenStart on a worker task, which marshals its UI work through the Dispatcher and is always
 * followed by setGuiAfterVerpacken; setForNewBox then clears all per-box state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Timers;
using WMS.Controls;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using WMS.Core;
using WMS.Core.Controller;
using WMS.Core.Hilfsklassen;
using melveFen.Classes.Versand.Versandkonfiguration;
using prireTec.Exceptions;
using lormeDor;
using lormeDor.Extensions;
using CYLATRO.Shipping;
using System.ComponentModel;
using System.Windows.Threading;
using melveFen.Classes.Rechteverwaltung;
using System.Threading.Tasks;
using melveFen.Classes.solsaTecEx;
using ComboBoxItem = WMS.Controls.ComboBoxItem;
using Recht = CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for WAVersandmaske.xaml
    /// </summary>
    public partial class WAVersandmaske : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds the idle state: the box list is shown and the packing controls stay disabled or
        /// collapsed until a box is scanned. The legend flags are set before InitializeComponent
        /// because their setters only raise change notifications. vShowBoxenList is set only
        /// afterwards because its setter writes textBlock3. The constructor also starts the
        /// 30-second list refresh and, when either scan option is on, a background loop that keeps
        /// returning focus to the scan fields.
        /// </summary>
        public WAVersandmaske(MainView oMain) : base(oMain)
        {
            vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = vShowGeschenkverpackungen = vShowEbayFremd = System.Windows.Visibility.Collapsed;
            vShowtbVersand = System.Windows.Visibility.Collapsed;

            Pakete = new ObservableCollection<PaketeInfo>();
            InitializeComponent();
            lvArtikel.ConfigurationElementId = 342;
            lvPakete.ConfigurationElementId = 343;

            cylatroVersandartList oVersandarten = new cylatroVersandartList();
            // Loads the shipping methods with nEigeneVersandart = 1 and cAktiv = 'Y', ordered by
            // cName; these become the entries of cbVersandart after the empty entry.
            oVersandarten.fillListFromDB("select * from tversandart where nEigeneVersandart = 1 and cAktiv = 'Y' ORDER BY cName ");

            // Every caption and most messages in this view are the string getFehlertext returns
            // for the given id.
            Header.Title = GlobalWMS.Instance.getFehlertext(203000226);
            btShowAuftrag.Content = GlobalWMS.Instance.getFehlertext(203000227);
            textBlock3.Text = GlobalWMS.Instance.getFehlertext(203000228);
            btNeuPaket.Text = GlobalWMS.Instance.getFehlertext(203000229);
            btNeuPaket.ToolTip = GlobalWMS.Instance.getFehlertext(203000230);
            btPackEntf.Text = GlobalWMS.Instance.getFehlertext(203000231);
            btPackEntf.ToolTip = GlobalWMS.Instance.getFehlertext(203000232);
            btVerpacken.Content = GlobalWMS.Instance.getFehlertext(203000233);
            btVerpacken.ToolTip = GlobalWMS.Instance.getFehlertext(203000234);
            tbVersand.LabelText = GlobalWMS.Instance.getFehlertext(203000700);
            tbVersand.ToolTip = GlobalWMS.Instance.getFehlertext(203000701);
            cArtNrText = GlobalWMS.Instance.getFehlertext(203000235);
            cNameText = GlobalWMS.Instance.getFehlertext(203000236);
            cMengeText = GlobalWMS.Instance.getFehlertext(203000237);

            // The entry with value "0" stands for no shipping method. setPaket refuses it, and
            // cbVersandart_SelectionChanged skips the order update for index 0, so this entry must
            // stay first in the combo.
            ComboBoxItem itemLeer = new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000216), "0");
            cbVersandart.Items.Add(itemLeer);
            foreach (var oVersandart in oVersandarten)
            {
                // The item value is kVersandArt as text, which checkGewichtUndVersArt compares
                // against to preselect the order's method. The item text is what tbVersand_KeyDown
                // matches scanned input against.
                ComboBoxItem item = new ComboBoxItem(oVersandart.cName, oVersandart.kVersandArt.ToString(), oVersandart);
                cbVersandart.Items.Add(item);
            }
            vShowtbArtikel = System.Windows.Visibility.Collapsed;
            tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
            InitialFocus = tbBox;
            cbVersandart.SelectedIndex = 0;
            // Without the new-package right the new-package and remove-package buttons are only
            // flagged with PermissionNeeded; they stay in place.
            if (!Rechte.Instance.CheckRecht(Recht.LAGER_WAVERSANDMASKE_NEUES_PAKET))
            {
                btNeuPaket.PermissionNeeded = true;
                btPackEntf.PermissionNeeded = true;
            }

            // These stay disabled until SetUpForBoxScan or LoadArtikelListViewWithBestellpackItems
            // enables them for a valid box.
            btNeuPaket.IsEnabled = false;
            btVerpacken.IsEnabled = false;
            btVerpacken.Visibility = System.Windows.Visibility.Collapsed;
            btPackEntf.IsEnabled = false;
            lvPakete.Visibility = System.Windows.Visibility.Collapsed;
            tbHint.Text = "";
            tbAnmerkung.Text = "";
            tbBoxInfo.Tag = "";
            tbBoxInfo.Text = "";
            tbBoxInfo2.Text = "";
            vShowAuftragDet = System.Windows.Visibility.Visible;
            vShowArtikelDet = System.Windows.Visibility.Collapsed;
            vVerpackstatus = System.Windows.Visibility.Collapsed;
            btBox.Visibility = System.Windows.Visibility.Collapsed;
            cbVersandart.Visibility = System.Windows.Visibility.Collapsed;
            vButtonGrid = System.Windows.Visibility.Visible;

            // The box list is filled and then shown; the vShowBoxenList setter also collapses the
            // button grid and replaces the list caption.
            LoadBoxenUebersicht();
            vShowBoxenList = System.Windows.Visibility.Visible;

            // Refreshes the box list every 30 seconds. timer_Tick stops the timer as soon as
            // another view is current.
            timerRefresh = new DispatcherTimer();
            timerRefresh.Interval = TimeSpan.FromSeconds(30);
            timerRefresh.Tick += new EventHandler(timer_Tick);
            timerRefresh.Start();

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVersandartScan)
            {
                // The focus loop blocks a pool thread with Thread.Sleep and ends once the view
                // changes; the argument is the polling interval in seconds.
                Task.Factory.StartNew(() =>  keepArtikelFocus(1));
            } 
        }

        /// <summary>
        /// Positive code from checkTheBox for a box that is not full. 0 means the box is ready, and
        /// negative values are passed straight to getFehlertext as message ids.
        /// </summary>
        private const int BOX_NICHT_VOLL = 1;

        /// <summary>
        /// Public refresh of the box overview, also used after a box is released, marked incomplete
        /// or skipped.
        /// </summary>
        public void Reload()
        {
            LoadBoxenUebersicht();
        }

        /// <summary>
        /// Loads the boxes ready for packing in the current warehouse, limited to this
        /// workstation's BoxenbereichVon to BoxenbereichBis range, and binds them directly to
        /// lvBoxen.
        /// </summary>
        private void LoadBoxenUebersicht()
        {
            cylatroLhmList lhmList = new cylatroLhmList();
            lhmList.fillWithAlleBoxenZumVerpacken(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichVon, GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichBis);

            lvBoxen.ItemsSource = lhmList;
        }
        #region Properties

        /// <summary>
        /// The column captions cArtNrText, cNameText and cMengeText are bound from the markup and
        /// are set once in the constructor.
        /// </summary>
        public string cArtNrText
        {
            get { return _cArtNrText; }
            set
            {
                _cArtNrText = value;
                OnPropertyChanged("cArtNrText");
            }
        }
        private string _cArtNrText;

        public string cNameText
        {
            get { return _cNameText; }
            set
            {
                _cNameText = value;
                OnPropertyChanged("cNameText");
            }
        }
        private string _cNameText;

        public string cMengeText
        {
            get { return _cMengeText; }
            set
            {
                _cMengeText = value;
                OnPropertyChanged("cMengeText");
            }
        }
        private string _cMengeText;


        /// <summary>
        /// vShowAuftragDet and vShowArtikelDet are always switched as a pair, so either the order
        /// details or the article details are visible, never both.
        /// </summary>
        public System.Windows.Visibility vShowAuftragDet
        {
            get { return _vShowAuftragDet; }
            set
            {
                _vShowAuftragDet = value;
                OnPropertyChanged("vShowAuftragDet");
            }
        }
        private System.Windows.Visibility _vShowAuftragDet;

        public System.Windows.Visibility vShowArtikelDet
        {
            get { return _vShowArtikelDet; }
            set
            {
                _vShowArtikelDet = value;
                OnPropertyChanged("vShowArtikelDet");
            }
        }
        private System.Windows.Visibility _vShowArtikelDet;

        /// <summary>
        /// Each of the seven legend flags also raises vShowLegend, because that getter is derived
        /// from all of them and has no backing field.
        /// </summary>
        public System.Windows.Visibility vShowStueckliste
        {
            get { return _vShowStueckliste; }
            set
            {
                _vShowStueckliste = value;
                OnPropertyChanged("vShowStueckliste");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowStueckliste;

        public System.Windows.Visibility vShowFreiPos
        {
            get { return _vShowFreiPos; }
            set
            {
                _vShowFreiPos = value;
                OnPropertyChanged("vShowFreiPos");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowFreiPos;

        /// <summary>
        /// Showing the box list also hides the button grid and overwrites textBlock3 with a fixed
        /// caption; SetGuiForVerpacken restores the translated caption. Because it writes a
        /// control, it can only be set after InitializeComponent.
        /// </summary>
        public System.Windows.Visibility vShowBoxenList
        {
            get { return _vShowBoxenList; }
            set
            {
                if (value == Visibility.Visible)
                {
                    //display versandbereite boxen

                    textBlock3.Text = "Versandbereite Boxen:";
                    vButtonGrid = Visibility.Collapsed;
                }
                else
                {
                    vButtonGrid = Visibility.Visible;
                }
                _vShowBoxenList = value;
                OnPropertyChanged("vShowBoxenList");
            }
        }
        private System.Windows.Visibility _vShowBoxenList;

        /// <summary>
        /// Visible as soon as any one of the seven legend flags is Visible, Collapsed when none is.
        /// Example: only vShowVariation Visible gives Visible; all seven Collapsed gives Collapsed.
        /// </summary>
        public System.Windows.Visibility vShowLegend
        {
            get
            {
                if (_vShowFreiPos != System.Windows.Visibility.Visible && _vShowStueckliste != System.Windows.Visibility.Visible && _vShowLagerAktiv != System.Windows.Visibility.Visible
                    && _vShowVariation != System.Windows.Visibility.Visible && _vShowInAktiv != System.Windows.Visibility.Visible && _vShowGeschenkverpackungen != System.Windows.Visibility.Visible && _vShowEbayFremd != System.Windows.Visibility.Visible)
                    return System.Windows.Visibility.Collapsed;
                return System.Windows.Visibility.Visible;
            }
        }


        public System.Windows.Visibility vShowLagerAktiv
        {
            get { return _vShowLagerAktiv; }
            set
            {
                _vShowLagerAktiv = value;
                OnPropertyChanged("vShowLagerAktiv");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowLagerAktiv;

        public System.Windows.Visibility vShowVariation
        {
            get { return _vShowVariation; }
            set
            {
                _vShowVariation = value;
                OnPropertyChanged("vShowVariation");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowVariation;

        public System.Windows.Visibility vShowInAktiv
        {
            get { return _vShowInAktiv; }
            set
            {
                _vShowInAktiv = value;
                OnPropertyChanged("vShowInAktiv");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowInAktiv;

        public System.Windows.Visibility vVerpackstatus
        {
            get { return _vVerpackstatus; }
            set
            {
                _vVerpackstatus = value;
                OnPropertyChanged("vVerpackstatus");
            }
        }
        private System.Windows.Visibility _vVerpackstatus;

        public System.Windows.Visibility vShowGeschenkverpackungen
        {
            get { return _vShowGeschenkverpackungen; }
            set
            {
                _vShowGeschenkverpackungen = value;
                OnPropertyChanged("vShowGeschenkverpackungen");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowGeschenkverpackungen;

        public System.Windows.Visibility vShowEbayFremd
        {
            get { return _vShowEbayFremd; }
            set
            {
                _vShowEbayFremd = value;
                OnPropertyChanged("vShowEbayFremd");
                OnPropertyChanged("vShowLegend");
            }
        }
        private System.Windows.Visibility _vShowEbayFremd;

        /// <summary>
        /// Package list of the current box. It is created once and then cleared by setForNewBox,
        /// SetGuiForVerpacken and after packing; lvPakete is bound to this same instance.
        /// </summary>
        private ObservableCollection<PaketeInfo> Pakete { get; set; }

        /// <summary>
        /// When the shipping-method scan option is off, the getter reports Collapsed and the setter
        /// drops the value without raising a change. This lets callers such as setForNewBox and
        /// LoadArtikelListViewWithBestellpackItems set it unconditionally.
        /// </summary>
        public System.Windows.Visibility vShowtbVersand
        {
            get
            {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVersandartScan)
                    return System.Windows.Visibility.Collapsed;

                return _vShowtbVersand;
            }
            set
            {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVersandartScan)
                    return;

                _vShowtbVersand = value;
                OnPropertyChanged("vShowtbVersand");
            }
        }
        private System.Windows.Visibility _vShowtbVersand;

        /// <summary>
        /// The getter reports Collapsed whenever the box scan option is off, whatever value was
        /// stored.
        /// </summary>
        public System.Windows.Visibility vShowtbArtikel
        {
            get
            {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan)
                    return System.Windows.Visibility.Collapsed;
                return _vShowtbArtikel;
            }
            set
            {
                _vShowtbArtikel = !GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan ? System.Windows.Visibility.Collapsed : value;
                _vShowtbArtikel = value;
                OnPropertyChanged("vShowtbArtikel");
            }
        }
        private System.Windows.Visibility _vShowtbArtikel;

        public System.Windows.Visibility vShowBox
        {
            get { return _vShowBox; }
            set
            {
                _vShowBox = value;
                OnPropertyChanged("vShowBox");
            }
        }
        private System.Windows.Visibility _vShowBox;

        /// <summary>
        /// Read-only and driven by warehouse options alone. These properties raise no change
        /// notification, so a binding sees a new value only when it reads again.
        /// </summary>
        public System.Windows.Visibility vShowArtikelButtons
        {
            get
            {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandBoxenArtikelButtons)
                    return System.Windows.Visibility.Collapsed;

                return System.Windows.Visibility.Visible;
            }
        }


        public System.Windows.Visibility vShowArtikelScanned
        {
            get
            {
                if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan)
                    return System.Windows.Visibility.Collapsed;

                return System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Kept opposite to vShowBoxenList by that property's setter.
        /// </summary>
        public System.Windows.Visibility vButtonGrid
        {
            get { return _vButtonGrid; }
            set
            {
                _vButtonGrid = value;
                OnPropertyChanged("vButtonGrid");
            }
        }
        private System.Windows.Visibility _vButtonGrid;

        #endregion

        #region PropertyChanged Functions

        public event PropertyChangedEventHandler  PropertyChanged;

        #endregion

        #region UI Events

        #region Local Vars

        /// <summary>
        /// Time the current box was set up in SetUpForBoxScan. verpackenStart divides the time
        /// elapsed since then evenly across the packages.
        /// </summary>
        private DateTime dTimerGlobal = new DateTime();
        /// <summary>
        /// Number of packages, taken after the delivery note exists; it is the divisor for the
        /// per-package packing time.
        /// </summary>
        private int nDruckPaketeCount = 0;
        /// <summary>
        /// Article list of the scanned box, created by fillLvArtikel. SetGuiForVerpacken, ShowHint,
        /// CheckGutschriftOhneBestellPos and the article scan handlers read it, so it has to be
        /// built before any of them run.
        /// </summary>
        private BoxPackListe oGlobalBoxPackliste;
        private DispatcherTimer timerRefresh;

        #endregion
        /// <summary>
        /// Reloads the box list only while this view is current and a user is logged in. Once the
        /// view has changed, the timer stops itself instead.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            
            if (GlobalWMS.Instance.CurrentView != Core.Hilfsklassen.Views.WAVersandmaske)
            {
                timerRefresh.Stop();
                return;
            }
            if (DB.kAngemeldeterBenutzer>0)
                LoadBoxenUebersicht();
        }

        /// <summary>
        /// Runs on a worker thread and polls every nSek seconds, invoking setArtikelFocus
        /// synchronously on the UI thread. The loop exits at the first check after CurrentView
        /// changes.
        /// </summary>
        private void keepArtikelFocus(int nSek)
        {
            while (GlobalWMS.Instance.CurrentView == Core.Hilfsklassen.Views.WAVersandmaske)
            {
                this.Dispatcher.Invoke(setArtikelFocus);
                System.Threading.Thread.Sleep(nSek*1000);
            }
            
        }
        /// <summary>
        /// Pulls keyboard focus back to a scan field unless the user is busy elsewhere. Any of
        /// these blocks the move: a focused button, a tracked +/- button (IsButtonFocused), an open
        /// combo dropdown, a focused tbArtikel, an open numpad or a visible overlay. Focus goes to
        /// tbVersand first, then tbArtikel, then tbBox, so with both scan fields visible the
        /// shipping-method field wins.
        /// </summary>
        private void setArtikelFocus()
        {
            if (IsButtonFocused == false && btNeuPaket.IsFocused == false && btBox.IsFocused == false && btVerpacken.IsFocused == false && !cbVersandart.IsDropDownOpen && !btShowAuftrag.IsFocused && !tbArtikel.IsFocused)
            {
                if (tbArtikel.IsEnabled || vShowtbVersand == Visibility.Collapsed)
                { 

                    if (tbMenge.oNumpad.Visibility == System.Windows.Visibility.Collapsed && tbGewicht.oNumpad.Visibility == System.Windows.Visibility.Collapsed && tbArtikel.Visibility == System.Windows.Visibility.Visible && !IsOverlayVisible)
                    {
                        if (vShowtbVersand == Visibility.Visible)
                        {
                            tbVersand.SetFocus();
                        }
                        else if (vShowtbArtikel == Visibility.Visible)
                        {
                            tbArtikel.SetFocus();
                        }
                        else if (tbBox.Visibility == Visibility.Visible)
                        {
                            SetFocus(tbBox);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The event is copied to a local first, so a handler removed between the null check and
        /// the call cannot turn into a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Validates a scanned box. The checks run in sequence and the first failing one decides,
        /// so a box that fails several reports only the first code. Only on success does it store
        /// the order key in btVerpacken.Tag and load the order hints. cLhmId is the id the lookup
        /// found and is empty for an unknown box.
        /// </summary>
        private int checkTheBox(string cBoxId, out string cLhmId)
        {
            int nRet = 0;
            cylatroLhm oLhm = new cylatroLhm();
            oLhm.fillByLhmIdForWMSScanInBox(cBoxId, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            cLhmId = oLhm.cLHMId;
            // An nstatus of "25" is not an error: it yields BOX_NICHT_VOLL and sends the scan into
            // CheckForTeilliefern. Any nstatus other than "25" or "30" is refused. After that the
            // box must hold stock and belong to an order. Neither the order release nor the
            // customer may be blocked, and no hold reason may be set. Finally the order-position
            // quantity must equal the box quantity exactly.
            if (string.IsNullOrEmpty(oLhm.cLHMId))
                nRet = -203000061;
            else if (oLhm.GetStringOrDefault("nstatus", null) == "25")
                nRet = BOX_NICHT_VOLL;
            else if (oLhm.GetStringOrDefault("nstatus", null) != "30")
                nRet = -203000062;
            else if (oLhm.GetStringOrDefault("fAnzahlAktuell", null) == "0")
                nRet = -203000063;
            else if (oLhm.GetStringOrDefault("kBestellung", null) == "0")
                nRet = -203000067;
            else if (oLhm.GetInt32OrDefault("bestellungwmsfreigabeSperre", -1) == 1)
                nRet = -203000158;
            else if (oLhm.GetStringOrDefault("cKundenSperre", null) == "Y")
                nRet = -203000716;
            else if (oLhm.GetInt32OrDefault("Rueckhaltegrund", 0) > 0) 
                nRet = -203000717;
            else if (oLhm.GetDecimalOrDefault("MengeBestellPos", 0) != oLhm.GetDecimalOrDefault("MengeBox", 0))
                nRet = -203000718;
            else
            {
                // Tag keeps kBestellung as text; btVerpacken_Click and ShowHint parse it back with
                // int.TryParse.
                btVerpacken.Tag = oLhm.GetStringOrDefault("kBestellung", null);
                loadHint(oLhm.GetInt32OrDefault("kBestellung", -1));
            }
            return nRet;
        }

        /// <summary>
        /// Wenn in der Box stehenden Bestellung das Gewicht eine Verwiegung erfordert muss das Gewicht in die Table tlhm geschrieben werden
        /// und muss aus der Versandferigungsbox in der Eingabebox auftauchen und ggf. erfasst werden.
        /// </summary>
        /// <param name="cBoxId"></param>
        /// <param name="kVersandart"></param>
        /// <returns>die gelesene Box mit Versand- und Verwiegedaten</returns>
        private cylatroLhm checkGewichtUndVersArt(string cBoxId, out int kVersandart)
        {
            cylatroLhm oLhm = new cylatroLhm();

            oLhm.getVersandAndVerwiegeById(cBoxId, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            // Method priority: kMainVersandart when positive, else the box's kVersandart, else the
            // method derived from the order's shipping position. Example: kMainVersandart 0,
            // kVersandart 0 and kBestellung 812 means the method comes from Versand_Controller for
            // order 812.
            int nMainVersandsart = oLhm.GetInt32OrDefault("kMainVersandart", 0);
            kVersandart = oLhm.GetInt32OrDefault("kVersandart", 0);

            if (nMainVersandsart > 0)
                kVersandart = nMainVersandsart;
            else if (kVersandart == 0 && oLhm.GetInt32OrDefault("kBestellung", -1) > 0)
            {
                kVersandart = Versand_Controller.getVersandArtFromVersandposition(oLhm.GetInt32OrDefault("kBestellung", -1));
            }
            // The combo is shown even when no method is found; in that case the selection and the
            // weight field keep their previous state.
            cbVersandart.Visibility = System.Windows.Visibility.Visible;

            if (kVersandart > 0)
            {

                int kVersandartAuswahl = kVersandart;
                // Selects the first combo item whose value matches. Changing SelectedIndex raises
                // cbVersandart_SelectionChanged, which reads tbBoxInfo.Tag, so callers set that
                // Tag before calling this method.
                foreach (ComboBoxItem item in cbVersandart.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Value == kVersandartAuswahl.ToString()))
                {
                    cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(item);
                    break;
                }


                // Weighing mode "1" shows the weight field with a prefill. tbGewicht.Tag holds the
                // remaining weight of the box. When Tag is empty it is seeded from fBoxArtGew
                // rounded to two decimals away from zero, e.g. 2.345 becomes 2.35. A weight of 0
                // leaves the text empty, and focus then moves to the field.
                if (oLhm.GetStringOrDefault("nVerwiegePflicht", null) == "1")
                {
                    tbGewicht.Visibility = System.Windows.Visibility.Visible;
                    if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()))
                    {
                        tbGewicht.Text = oLhm.GetDecimalOrDefault("fBoxArtGew", -1) == 0 ? "" : Math.Round(oLhm.GetDecimalOrDefault("fBoxArtGew", -1), 2, MidpointRounding.AwayFromZero).ToString();

                        tbGewicht.Tag = Math.Round(oLhm.GetDecimalOrDefault("fBoxArtGew", -1), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        tbGewicht.Text = tbGewicht.Tag.ToString();
                    }

                    if (tbGewicht.Text.Length == 0)
                        fr.SetFocus(tbGewicht);
                }
                else if (oLhm.GetStringOrDefault("nVerwiegePflicht", null) == "2")
                {
                    // Weighing mode "2" always needs a typed weight. The field starts empty unless
                    // a remaining weight is already in Tag, and focus moves to it in either case.
                    if (tbGewicht.Tag == null || string.IsNullOrWhiteSpace(tbGewicht.Tag.ToString()))
                    {
                        tbGewicht.Text = "";
                        tbGewicht.Tag = tbGewicht.Text;
                    }
                    else
                    {
                        tbGewicht.Text = tbGewicht.Tag.ToString();
                    }

                    tbGewicht.Visibility = System.Windows.Visibility.Visible;
                    fr.SetFocus(tbGewicht);
                }
                else
                {
                    // Without weighing, Tag is cleared and the field hidden. setPaket and
                    // btNeuPacket_Click decide on weight handling by tbGewicht.Visibility.
                    tbGewicht.Text = "";
                    tbGewicht.Tag = null;
                    tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
                }

            }

            return oLhm;
        }

        /// <summary>
        /// Turns the current input into a finished package. The first placeholder found
        /// (oVersandart null) is removed and re-added at the end with weight and method, keeping
        /// its number. Without a placeholder, a new package gets the highest number plus one.
        /// Example: packages 1 and 2 are finished and none is open, so the new one is package 3.
        /// lvPakete is rebound each time.
        /// </summary>
        private void fillPaketInfo(cylatroVersandart oVersandart)
        {
            int nCounter = 0;
            PaketeInfo oNewPaket = null;
            foreach (PaketeInfo oPaket in Pakete)
            {
                if (oPaket.cCounter > nCounter)
                    nCounter = oPaket.cCounter;

                if (oPaket.oVersandart == null)
                {
                    oNewPaket = oPaket;
                    nCounter = oPaket.cCounter;
                    // Removing during the foreach works only because the loop breaks right after;
                    // continuing would make the collection's enumerator throw.
                    Pakete.Remove(oPaket);
                    break;
                }
            }
            if (oNewPaket != null)
            {
                // The placeholder is renamed with the finished-package text using its own number;
                // nCounter equals that number here because it was set from the placeholder before
                // the break.
                oNewPaket.cName = string.Format(GlobalWMS.Instance.getFehlertext(203000217), oNewPaket.cCounter);
                oNewPaket.cGewicht = tbGewicht.Text.Trim();
                oNewPaket.cCounter = nCounter;
                oNewPaket.cVersandart = oVersandart.cName;
                oNewPaket.oVersandart = oVersandart;
                Pakete.Add(oNewPaket);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000118), oNewPaket.cName, oNewPaket.cGewicht, oNewPaket.cVersandart), DateTime.Now, zenreNo.Typ.Info, true);
            }
            else
            {
                PaketeInfo oPaket = new PaketeInfo
                {
                    cName = string.Format(GlobalWMS.Instance.getFehlertext(203000217), nCounter + 1),
                    cCounter = nCounter + 1,
                    cGewicht = tbGewicht.Text.Trim(),
                    cVersandart = oVersandart.cName,
                    oVersandart = oVersandart
                };
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000118), oPaket.cName, oPaket.cGewicht, oVersandart.cName), DateTime.Now, zenreNo.Typ.Info, true);
                Pakete.Add(oPaket);
            }

            lvPakete.ItemsSource = Pakete;

        }


        /// <summary>
        /// Adds an open placeholder for the next package. Its number is the highest existing number
        /// plus one; the concatenated 0 makes an empty list yield package 1. The method text comes
        /// from the combo, and oVersandart stays null, which is what marks the entry as a
        /// placeholder.
        /// </summary>
        private void fillDummyPaketInfo()
        {
            int nCounter = Pakete.Select(oObjekt => oObjekt.cCounter).Concat(new[] { 0 }).Max();

            ComboBoxItem item = (ComboBoxItem)cbVersandart.SelectedItem;

            PaketeInfo oPaket = new PaketeInfo
            {
                cName = string.Format(GlobalWMS.Instance.getFehlertext(203000119), nCounter + 1),
                cCounter = nCounter + 1,
                cVersandart = item.Text
            };

            Pakete.Add(oPaket);
        }

        /// <summary>
        /// Returns the form to the idle state and shows the box list again. Every per-box field,
        /// visibility flag and the package list are reset. tbBoxInfo.Tag, tbGewicht.Tag and
        /// btVerpacken.Tag carry per-box state between handlers, so they must be cleared here.
        /// Called after success, cancel and errors, and from the box button.
        /// </summary>
        private void setForNewBox()
        {
            tbBox.Text = "";
            tbBoxInfo.Text = "";
            tbBoxInfo2.Text = "";
            tbBoxInfo.Tag = ""; ;
            tbHint.Text = "";
            tbAnmerkung.Text = "";
            cbVersandart.Tag = null;
            tbGewicht.Tag = null;
            btVerpacken.Tag = null;
            tbMenge.Text = "";
            cbVersandart.Visibility = System.Windows.Visibility.Collapsed;
            vShowBoxenList = System.Windows.Visibility.Visible;
            // Index 0 is the empty entry, so the selection handler does not touch the order.
            cbVersandart.SelectedIndex = 0;
            tbGewicht.Visibility = System.Windows.Visibility.Collapsed;
            vShowtbVersand = System.Windows.Visibility.Collapsed;

            Pakete.Clear();

            btNeuPaket.IsEnabled = false;
            btVerpacken.IsEnabled = false;
            btVerpacken.Visibility = System.Windows.Visibility.Collapsed;
            btPackEntf.IsEnabled = false;
            lvPakete.Visibility = System.Windows.Visibility.Collapsed;
            btBox.Visibility = System.Windows.Visibility.Collapsed;
            AuftragDetails.Bestellung = 0;
            lvArtikel.ItemsSource = new List<BoxPackItem>();
            tbBox.Focus();
            vShowtbArtikel = System.Windows.Visibility.Collapsed;
            vShowAuftragDet = System.Windows.Visibility.Visible;
            vShowArtikelDet = System.Windows.Visibility.Collapsed;
            vShowBox = System.Windows.Visibility.Visible;
            vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = vShowGeschenkverpackungen = vShowEbayFremd = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Finishes the current package from the inputs. When the weight field is visible, the
        /// parsed weight must be above 0. The empty method entry is refused. Each failure shows a
        /// message, logs it, focuses the field, re-enables btNeuPaket and returns false without
        /// changing Pakete.
        /// </summary>
        private bool setPaket()
        {
            ComboBoxItem item = (ComboBoxItem)cbVersandart.SelectedItem;

            if (tbGewicht.Visibility == System.Windows.Visibility.Visible)
            {
                double fGewicht;
                cylatroLocalizer.TryParseDouble(tbGewicht.Text, out fGewicht);
                if (fGewicht <= 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000066), MessageType.Error, true);
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000066), DateTime.Now), zenreNo.Typ.Info, true);
                    fr.SetFocus(tbGewicht);
                    btNeuPaket.IsEnabled = true;
                    return false;
                }
            }

            if (item.Value == "0")
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(203000064), MessageType.Error, true);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000064), DateTime.Now), zenreNo.Typ.Info, true);
                cbVersandart.Focus();
                btNeuPaket.IsEnabled = true;
                return false;
            }


            // ValueObject is the cylatroVersandart the item was created with in the constructor.
            var oVersandart = (cylatroVersandart)item.ValueObject;

            fillPaketInfo(oVersandart);
            return true;
        }

        /// <summary>
        /// Fills the order note and remark fields from the order, but only while at least one of
        /// them is empty and the matching option is 1. The text is padded on the right to 75
        /// characters.
        /// </summary>
        private void loadHint(int kBestellung)
        {
            if (tbHint.Text.Length == 0 || tbAnmerkung.Text.Length == 0)
            {
                if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1 || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
                {
                    cylatroBestellung oBestellung = new cylatroBestellung();
                    oBestellung.getFullBestellhinweis(kBestellung);

                    if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cBestellHinweis", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1)
                        tbHint.Text = oBestellung.GetStringOrDefault("cBestellHinweis", null).PadRight(75, ' ');
                    if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cAnmerkung", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
                        tbAnmerkung.Text = oBestellung.GetStringOrDefault("cAnmerkung", null).PadRight(75, ' ');
                }
            }

        }
        /// <summary>
        /// Packs the box on a worker thread. In order, it asks for serial numbers on the UI thread
        /// and saves them, then runs the packing procedure with up to five tries and requires a
        /// delivery note. It then books out a transfer order and creates a shipment per package.
        /// Next it updates the order's method, creates a missing invoice, prints and exports.
        /// Finally it records tracking ids and closes the shipment. Each failure returns early; an
        /// exception ends in an error dialog.
        /// </summary>
        private void verpackenStart(int kBestellung, string cBox)
        {
            var lDebugListe = new List<string>();
            var lWarenlagereingangList2 = new cylatroWarenlagereingangList();
            try
            {
                setVerpackstatus(5, "Starte Verpackung");

                cylatroWarenlagereingangList lSerNoWarenlagereingangList = new cylatroWarenlagereingangList();
                lSerNoWarenlagereingangList.getWarenLagerEingangByLhmWithSerNo(cBox, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                lDebugListe.Add("Seriennummern lesen");
                List<LagerArtikelInhalt> lLagerArtikelInhaltList = new List<LagerArtikelInhalt>();
                List<Tuple<int, string>> lOldSerNoList = new List<Tuple<int, string>>();
                bool bSerNoAbbruch = false;
                // Serial dialogs have to run on the UI thread. Invoke blocks until all are done,
                // and return only leaves the lambda, so the abort is carried out through
                // bSerNoAbbruch.
                this.Dispatcher.Invoke(() => 
                {
                    foreach (cylatroWarenlagereingang oWarenlagereingang in lSerNoWarenlagereingangList)
                    {
                        int nMenge;
                        // The quantity must be a whole number: it is turned into float text and
                        // parsed as int, so 3 passes while 2.5 fails and aborts packing.
                        if (Int32.TryParse(((float) oWarenlagereingang.GetDecimalOrDefault("fAnzahlGesammt", -1)).ToString(), out nMenge) == false)
                        {
                            ShowMessage(GlobalWMS.Instance.getFehlertext(203000200), MessageType.Error, true);
                            PushHistory(string.Format("Fehler: {0} ", GlobalWMS.Instance.getFehlertext(203000200)), DateTime.Now, zenreNo.Typ.Info, true);
                            bSerNoAbbruch = true;
                            return;
                        }
                        WMS.Controls.cylatroMessageScanIntoListViewControl oControl = new cylatroMessageScanIntoListViewControl();
                        oControl.initControl(cylatroMessageScanIntoListViewControl.ControlMode.Seriennummern, GlobalWMS.Instance.getFehlertext(203000209), GlobalWMS.Instance.getFehlertext(203000206), GlobalWMS.Instance.getFehlertext(203000210)
                            , "", string.Format(GlobalWMS.Instance.getFehlertext(203000218), nMenge, oWarenlagereingang.GetStringOrDefault("cArtNr", null)), nMenge, oWarenlagereingang.kArtikel, false, true, lOldSerNoList, !(oWarenlagereingang.GetInt32OrDefault("nSeriennummernVerfolgung", -1) == 1), GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                        // Serials entered for earlier entries are passed to each later dialog
                        // through lOldSerNoList. Cancelling any one dialog aborts the whole
                        // packing.
                        if (fr.ShowDialog(oControl, false, 600, true, ColorMode.Normal) == Controls.ModalUserControl.ModalDialogResult.OK)
                        {
                            lLagerArtikelInhaltList.Add(new LagerArtikelInhalt(oWarenlagereingang.GetInt32OrDefault("kBestellPos", -1), oWarenlagereingang.kArtikel, oControl.ValueList));
                            lOldSerNoList.AddRange(oControl.ValueList.Select(cSerNo => new Tuple<int, string>(oWarenlagereingang.kArtikel, cSerNo)));
                        }
                        else
                        {
                            ShowMessage(GlobalWMS.Instance.getFehlertext(203000052), MessageType.Error, true);
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000052), DateTime.Now), zenreNo.Typ.Info, true);
                            bSerNoAbbruch = true;
                            return;
                        }
                    }

                });

                if (bSerNoAbbruch)
                {
                    // This abort happens before the packing procedure runs; the form is reset for
                    // a new box.
                    this.Dispatcher.Invoke(setForNewBox);
                    return;
                }

                cylatroWmsboxenpackverpacktesernosList oWMSBoxenPackVerpackteSerNollist = new cylatroWmsboxenpackverpacktesernosList();

                foreach (LagerArtikelInhalt oLagerArtikelInhalt in lLagerArtikelInhaltList)
                {
                    foreach (string serno in oLagerArtikelInhalt.lSeriennummern)
                    {
                        cylatroWmsboxenpackverpacktesernos oWMSBoxenPackVerpacktesernos = new cylatroWmsboxenpackverpacktesernos
                        {
                            kArtikel = oLagerArtikelInhalt.kArtikel,
                            kBestellPos = oLagerArtikelInhalt.kBestellPos,
                            kBestellung = kBestellung,
                            cSerNo = serno
                        };
                        oWMSBoxenPackVerpackteSerNollist.Add(oWMSBoxenPackVerpacktesernos);
                    }
                }

                // The serials are stored before the packing procedure runs.
                oWMSBoxenPackVerpackteSerNollist.Save();

                int nRet = 0;
                int nLief = 0;
                // Up to five tries; any exception counts as a failure, followed by a one-second
                // wait. Example: three failures and then success take about 3 seconds of waiting
                // and end with nRet 0. Five failures leave nRet at -1 after about 5 seconds.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        StoredProcedures.spWMSVerpackeBox(GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, cBox, cylatroLieferschein.getLieferscheinNummer(kBestellung), ref nLief);

                        nRet = 0;
                    }
                    catch (Exception)
                    {
                        nRet = -1;
                    }
                    if (nRet >= 0)
                        break;
                    System.Threading.Thread.Sleep(1000);
                }

                // On failure the dialog, GUI reset, history entry and message all run on the UI
                // thread, and the text tells the user the box is unchanged.
                if (nRet != 0)
                {
                    string eDBError = string.Format("Fehler aus der Datenbank beim Verpacken.  {0}", zenreNo.GetLastDBErrorFromBoxenPack());
                    this.Dispatcher.Invoke(delegate
                    {
                        eDBError += " ==> Es wurde nicht verpackt. Die Box ist wieder auf dem Zustand vor dem Verpacken. Bitte an Admin wenden oder nochmal versuchen.";
                        cylatroMessageControl oControl = new cylatroMessageControl();
                        oControl.InitControl(cylatroMessageControl.ControlMode.Hinweis, "Fehler beim Verpacken", eDBError);
                        fr.ShowDialog(oControl, false, 300, true, ColorMode.Normal);

                        setGuiAfterVerpacken();
                        vVerpackstatus = System.Windows.Visibility.Collapsed;
                        PushHistory(eDBError, DateTime.Now,  zenreNo.Typ.Info, true);
                        setForNewBox();
                        ShowMessage(eDBError, MessageType.Error, true);
                    });

                    return;
                }

                cylatroLieferschein oLieferschein = null;
                // A positive nLief is the key of the delivery note from the procedure. Without it
                // packing stops with a message, and only the continuation's setGuiAfterVerpacken
                // runs afterwards.
                if (nLief > 0)
                    oLieferschein = new cylatroLieferschein(nLief);
                else
                {
                    this.Dispatcher.Invoke(() => 
                    {
                        ShowMessage("Fehler beim Boxen verpacken. Bitte versuchen sie es nochmal.", MessageType.Error, false);
                        PushHistory("Fehler beim Boxen verpacken. Bitte versuchen sie es nochmal.", zenreNo.Typ.Info, true);
                      
                    });
                    return;

                }


                // This count is used as the divisor below; Pakete is not modified again until it
                // is cleared at the end.
                nDruckPaketeCount = Pakete.Count();


                #region Umlagerungsbestellung ausbuchen

                // Only the first transfer order found for this order is booked out, against the
                // new delivery note.
                cylatroUmlagerung oUmlagerung = cylatroUmlagerungList.FindByBestellung(kBestellung).FirstOrDefault();
                if (oUmlagerung != null && oUmlagerung.kUmlagerung > 0)
                {
                    cylatroUmlagerung oUmlagerungNachBuchen = new cylatroUmlagerung(oUmlagerung.kUmlagerung);
                    oUmlagerungNachBuchen.UmlagerungAusQuelleAusbuchen(oLieferschein.kLieferschein);
                }

                #endregion

                setVerpackstatus(70, "Erstelle Versand...");

                var lVersand = new cylatroVersandList();
                foreach (PaketeInfo oPaket in Pakete)
                {
                    double fGewicht;
                    // double.TryParse uses the current culture and yields 0 when parsing fails, so
                    // an empty weight becomes 0.
                    double.TryParse(oPaket.cGewicht, out fGewicht);

                    // The time since the box scan is split evenly: 90 seconds with 3 packages
                    // gives 30 seconds per shipment.
                    TimeSpan ts = DateTime.Now.Subtract(dTimerGlobal);
                    int nSec = (int)(ts.TotalSeconds / nDruckPaketeCount);

                    oPaket.oVersand = Versand_Controller.erstelleVersand(oLieferschein, oPaket.oVersandart, fGewicht, nSec);
                    lDebugListe.Add("Erstelle Versand für Paket");
                    lVersand.Add(oPaket.oVersand);
                }

                cylatroAuftrag oBestellung = new cylatroAuftrag(kBestellung);

                // The Versandart objects come from the combobox items, so packages with the same
                // method share one instance. The order's method is overwritten only when all
                // packages use one method. Otherwise setzeVersandAbschluss gets an empty
                // cylatroVersandart.
                IEnumerable<cylatroVersandart> oVersandarten = Pakete.Select(p => p.oVersandart).Distinct();

                cylatroVersandart oGewaehlteVersandart = new cylatroVersandart();

                if (oVersandarten.Count() == 1)
                {
                    oGewaehlteVersandart = oVersandarten.ElementAt(0);
                    oBestellung.tVersandArt_kVersandArt = oGewaehlteVersandart.kVersandArt;
                }


                // The shipments are attached to the delivery note before the order is written
                // back.
                oLieferschein.Versand = lVersand;
                oBestellung.updateInDB();

                //Rechnung erstellen

                bool rechnungErstellt = false;
                setVerpackstatus(80, "Erstelle Rechnungen...");
                // An invoice is created only when the order has none and there is no transfer
                // order. rechnungErstellt later decides whether invoice notifications are sent.
                if (oBestellung.tRechnung_kRechnung == 0 && (oUmlagerung == null || oUmlagerung != null && oUmlagerung.kUmlagerung == 0))

                {
                    var oRechnungCreator = new RechnungCreator();
                    int nNewRechnungsId;
                    if (oRechnungCreator.TryCreate(oBestellung.kBestellung, out nNewRechnungsId, "", false))
                    {
                        oBestellung.tRechnung_kRechnung = nNewRechnungsId;
                        rechnungErstellt = true;
                    }
                }

                var oVersandkonfiguration = new Versandkonfiguration(oLieferschein, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, oUmlagerung != null && oUmlagerung.kUmlagerung>0);
                #region Dokument-Drucken

                lDebugListe.Add("Starte Dokumentendruck");
                setVerpackstatus(80, "Starte Dokumentendruck...");
                try
                {
                    // A printer setting equal to the literal "Drucker aus Vorlage" is passed as an
                    // empty string. The middle flag is true only when nVersandboxenProzess is 1
                    // and the invoice already has a print date.
                    oVersandkonfiguration.DruckeDokumente(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard,
                        GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1 && oBestellung.Rechnung.dDruckdatum > System.DateTime.MinValue
                    , GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett == "Drucker aus Vorlage" ? "" : GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett);
                }
                catch (VorlageNichtGefundenException)
                {
                    // A missing template only shows a message, and packing continues with the
                    // export and tracking steps. Any other exception reaches the outer catch.
                    this.Dispatcher.Invoke(() =>
                    {
                        this.ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);
                        PushHistory(GlobalWMS.Instance.getFehlertext(202000208), zenreNo.Typ.Fehler, true);
                    });
                }


                #endregion

                GlobalWMS.Instance.AddToVersandSpeicher(oLieferschein);
                var oVersanddatenExport = new VersanddatenExportWMS();
                lDebugListe.Add("Versanddatenexport wird aufgerufen");
                oVersanddatenExport.Export(oLieferschein);

                setVerpackstatus(80, "Tracking ID wird abgefragt...");


                // The remaining steps run on the UI thread because the tracking-id dialogs and the
                // form reset need it.
                this.Dispatcher.Invoke(() =>
                {
                    foreach (PaketeInfo oPaket in Pakete)
                    {
                        TimeSpan ts = DateTime.Now.Subtract(dTimerGlobal);
                        lDebugListe.Add("Für ein Paket wird Tracking.ID gelesen bzw Zeit gespeichert");
                        // A tracking type that needs an ident code (with format) and has none asks for one. Confirming sets
                        // the send time, code and packing time. Cancelling leaves the shipment
                        // unsaved here.
                        if (oPaket.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.JaMitFormat && string.IsNullOrEmpty(oPaket.oVersand.cIdentCode))
                        {
                            String cText = String.IsNullOrWhiteSpace(oPaket.cGewicht) ? string.Format(GlobalWMS.Instance.getFehlertext(202000066), oPaket.cVersandart)
                                : string.Format(GlobalWMS.Instance.getFehlertext(202000067), oPaket.cVersandart, oPaket.cGewicht);
                            cylatroMessageControl oControlErfassung = new cylatroMessageControl();
                            oControlErfassung.InitControl(cylatroMessageControl.ControlMode.Eingabe_Text, GlobalWMS.Instance.getFehlertext(203000114), "", null, null, GlobalWMS.Instance.getFehlertext(203000114), cText, "", false, true, oPaket.oVersand.Lieferadresse);
                            if (fr.ShowDialog(oControlErfassung, false, 300) == Controls.ModalUserControl.ModalDialogResult.OK)
                            {
                                oPaket.oVersand.dVersendet = DateTime.Now;
                                oPaket.oVersand.cIdentCode = oControlErfassung.Eingabe;
                                oPaket.oVersand.nVerpackZeitSek = (int)(ts.TotalSeconds / nDruckPaketeCount);
                                oPaket.oVersand.Save();
                            }
                        }
                        else if (oPaket.oVersandart.nTrackingIDEingabePflicht == cylatroVersandart.TrackingIDEingabePflichtTypes.Nein && (oPaket.oVersandart.nVersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.KEINE || oPaket.oVersandart.nVersandSchnittstelle == cylatroVersandart.VersandSchnittstelle.STANDARD))
                        {
                            // Methods without tracking input whose interface is KEINE or STANDARD
                            // are marked sent immediately. Other combinations are not saved in
                            // this loop.
                            oPaket.oVersand.dVersendet = DateTime.Now;
                            oPaket.oVersand.nVerpackZeitSek = (int)(ts.TotalSeconds / nDruckPaketeCount);
                            oPaket.oVersand.Save();
                        }

                    }

                    var oVersandSetzen = new VersandSetzenWMS();
                    lDebugListe.Add("VersandAbschluss wird aufgerufen");
                    // The delivery note is reloaded by its key before the shipment is closed.
                    // oGewaehlteVersandart is either the single method all packages share or a new
                    // empty object.
                    oVersandSetzen.setzeVersandAbschluss(new cylatroLieferschein(oLieferschein.kLieferschein), oGewaehlteVersandart);
                    Pakete.Clear();

                    // Listeners are told that the order and the delivery note changed. When an
                    // invoice was created it is announced too, with an extra notification if it is
                    // already paid.
                    cyteVo.cyteVo.NotifyReceiver(oBestellung, 4, cyteVo.NotifyArguments.Refresh);
                    cyteVo.cyteVo.NotifyReceiver(oLieferschein, 1, cyteVo.NotifyArguments.None);

                    if (rechnungErstellt)
                    {
                        cyteVo.cyteVo.NotifyReceiver(oBestellung.Rechnung, 1, cyteVo.NotifyArguments.None);
                        if (oBestellung.Rechnung.cBezahlt == "Y")
                            cyteVo.cyteVo.NotifyReceiver(oBestellung.Rechnung, 3, cyteVo.NotifyArguments.None);
                    }

                    setVerpackstatus(100, "Verpacken abgeschlossen.");
                    // Logged before setForNewBox clears tbBoxInfo.Tag, which still holds the
                    // packed box id at this point.
                    PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000124), tbBoxInfo.Tag), DateTime.Now, zenreNo.Typ.Info, true);
                    setForNewBox();
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000125), MessageType.Success, true);
                });
            }
            catch (Exception ex)
            {
                // The collected step labels show how far packing got before the exception.
                this.Dispatcher.Invoke(() =>
                {
                    ex.AddDebugInformation("Debugliste", lDebugListe);
                    foreach (var x in lWarenlagereingangList2)
                    {
                        ex.AddDebugInformation(string.Format("tWE {0}:", x.kWarenLagerEingang), x.kWarenLagerEingang);
                    }
                    cylatroErrorHandler.Show(GlobalWMS.Instance.getFehlertext(202000088), GlobalWMS.Instance.getFehlertext(203000214), ex);
                });
            }
        }


        /// <summary>
        /// Runs on the UI thread, through the continuation in btVerpacken_Click, after every
        /// packing attempt. It re-enables the navigation disabled there, hides the progress panel
        /// and reloads the box list.
        /// </summary>
        private void setGuiAfterVerpacken()
        {
            
            
                fr.oNaviPresenter.IsEnabled = true;
                vVerpackstatus = System.Windows.Visibility.Collapsed;
                vShowtbVersand = System.Windows.Visibility.Collapsed;
                LoadBoxenUebersicht();
                fr.SetFocus(tbBox);
            
        }

        /// <summary>
        /// Progress is updated only while the status panel is visible; btVerpacken_Click makes it
        /// visible before starting the task. It marshals to the dispatcher, so the worker thread
        /// can call it.
        /// </summary>
        private void setVerpackstatus(int nPercent, string cText)
        {
            if (vVerpackstatus == System.Windows.Visibility.Visible)
                this.Dispatcher.Invoke(() =>
                                       {
                                           pbText.Text = cText;
                                           pbVerpackstatus.Value = nPercent;
                                       });
        }

        #endregion

        #region Class Functions

        /// <summary>
        /// One package row. An entry with oVersandart null is the open placeholder from
        /// fillDummyPaketInfo, and cCounter is the package number. The class has no change
        /// notification, so edits to a row need a rebind of lvPakete.
        /// </summary>
        private class PaketeInfo
        {
            public string cName { get; set; }
            public int cCounter { get; set; }
            public string cGewicht { get; set; }
            public string cVersandart { get; set; }
            public cylatroVersandart oVersandart { get; set; }
            public cylatroVersand oVersand { get; set; }
        }

        /// <summary>
        /// Result of CheckForTeilliefern. Ok means the scan was fully handled or cancelled and
        /// setup stops. Error stops and clears the input. Weiter continues with the normal box
        /// setup for the order chosen in the dialog.
        /// </summary>
        private enum TeilLiefernCheck
        {
            Ok = 0,
            Error = 1,
            Weiter = 2
        }
        #endregion

        /// <summary>
        /// Index 0 only refreshes the placeholder. For a real method, the order found by the box id
        /// in tbBoxInfo.Tag is saved with the new method when it differs. checkGewichtUndVersArt
        /// then reruns so the weighing rule of the new method applies. Swapping ItemsSource forces
        /// lvPakete to redraw the changed placeholder text.
        /// </summary>
        private void cbVersandart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbVersandart.SelectedItem != null)
            {
                ComboBoxItem item = (ComboBoxItem)cbVersandart.SelectedItem;
                if (cbVersandart.SelectedIndex > 0)
                {
                    cylatroBestellung oBestellung = new cylatroBestellung();
                    oBestellung.getBestellungByLhmId(tbBoxInfo.Tag.ToString(), GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                    int kVersandart;
                    int.TryParse(item.Value, out kVersandart);
                    if (oBestellung.tVersandArt_kVersandArt != kVersandart)
                    {
                        oBestellung.tVersandArt_kVersandArt = kVersandart;
                        oBestellung.Save();
                        PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000123), oBestellung.kBestellung), DateTime.Now, zenreNo.Typ.Info, true);
                        //Verwiegepflicht an oder aus  und wieder speichern 

                        int nVers;
                        checkGewichtUndVersArt(tbBoxInfo.Tag.ToString(), out nVers);
                    }
                }

                PaketeInfo oNewPaket = Pakete.FirstOrDefault(oPaket => oPaket.oVersandart == null);
                if (oNewPaket != null)
                {
                    oNewPaket.cVersandart = item.Text;
                    lvPakete.ItemsSource = new ObservableCollection<PaketeInfo>();
                    lvPakete.ItemsSource = Pakete;
                }
            }
        }

        /// <summary>
        /// The guard is needed because tbVersand_KeyDown calls this handler directly with null
        /// arguments. The last package is finished through setPaket, then the UI is locked and
        /// verpackenStart runs on a task. setGuiAfterVerpacken follows on the UI context whether
        /// the task ended normally or early.
        /// </summary>
        private void btVerpacken_Click(object sender, RoutedEventArgs e)
        {
            if (!btVerpacken.IsEnabled)
                return;
            btVerpacken.IsEnabled = false;
            if (!setPaket())
            {
                btVerpacken.IsEnabled = true;
                return;
            }
            int kBestellung;
            // Tag holds either a string or an int order key; ToString covers both.
            int.TryParse(btVerpacken.Tag.ToString(), out kBestellung);
            vVerpackstatus = System.Windows.Visibility.Visible;
            btVerpacken.IsEnabled = false;
            fr.oNaviPresenter.IsEnabled = false;
            btPackEntf.IsEnabled = false;
            btNeuPaket.IsEnabled = false;
            // The box id and order key are captured as locals before the task starts, so the
            // worker does not need to read these controls.
            string cBox = tbBoxInfo.Tag.ToString();
            Task.Factory.StartNew(
                () => verpackenStart(kBestellung, cBox)).ContinueWith(_ => setGuiAfterVerpacken(), TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Finishes the current package and opens a placeholder for the next one. With weighing,
        /// the remaining box weight in tbGewicht.Tag is reduced by the weight just entered, floored
        /// at 0 and rounded to two decimals. Example: Tag 5 with 1.75 entered leaves 3.25 as both
        /// the next prefill and the new Tag.
        /// </summary>
        private void btNeuPacket_Click(object sender, RoutedEventArgs e)
        {
            btNeuPaket.IsEnabled = false;
            if (!setPaket())
                return;

            // paket to listbox
            fillDummyPaketInfo();
            if (tbGewicht.Visibility == System.Windows.Visibility.Visible)
            {
                decimal fGewicht;
                decimal.TryParse(tbGewicht.Tag.ToString(), out fGewicht);
                if (fGewicht > 0)
                {
                    decimal fPaket;
                    decimal.TryParse(tbGewicht.Text.Trim(), out fPaket);
                    tbGewicht.Text = (Convert.ToDouble(fGewicht - fPaket) < 0 ? 0 : Math.Round(Convert.ToDouble(fGewicht - fPaket), 2, MidpointRounding.AwayFromZero)).ToString();
                }
                else
                {
                    tbGewicht.Text = "";
                }
                tbGewicht.Tag = tbGewicht.Text;
            }

            lvPakete.Visibility = System.Windows.Visibility.Visible;
            btNeuPaket.IsEnabled = true;
            btPackEntf.IsEnabled = true;
        }

        /// <summary>
        /// Box scan on Tab or Return. A quantity mismatch marks the box incomplete while keeping
        /// its order; any other error only shows a message, and both cases reset the form. A valid
        /// box assigned to another user needs confirmation, where No clears the input and reloads.
        /// SetUpForBoxScan then prepares packing.
        /// </summary>
        private void tbBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab || e.Key == Key.Return)
            {
                if (tbBox.Text.Length > 0)
                {
                    
                    string cBoxId;
                    int nRet = checkTheBox(tbBox.Text.Trim(), out cBoxId);
                    // The scanned text is replaced with the id the lookup returned, because
                    // SetUpForBoxScan reads the box id from tbBox.
                    if (cBoxId.Length > 0)
                        tbBox.Text = cBoxId;

                    if (nRet < 0)
                    {
                        if (nRet == -203000718)
                        {
                            cylatroMessageControl oBoxDefektControl = new cylatroMessageControl();
                            oBoxDefektControl.InitControl(cylatroMessageControl.ControlMode.Nachricht, string.Format("Menge in Box {0} fehlerhaft", cBoxId),GlobalWMS.Instance.getFehlertext(nRet));
                            fr.ShowDialog(oBoxDefektControl, false, 300, true, ColorMode.Normal);
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(nRet), DateTime.Now), zenreNo.Typ.Info, true);
                            cylatroLhm oLhm = new cylatroLhm();
                            oLhm.fillByLhmId(cBoxId, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                            // The box keeps its order but is set to Unvollstaendig before the list
                            // is reloaded.
                            oLhm.setStatusKeepBestellung(cylatroLhmstatus.eStatus.Unvollstaendig);
                            Reload();
                        }
                        else
                        {
                            ShowMessage(GlobalWMS.Instance.getFehlertext(nRet), MessageType.Error, true);
                            PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(nRet), DateTime.Now), zenreNo.Typ.Info, true);
                        }
                        
                        setForNewBox();
                    }
                    else
                    {
                        cylatroLhm oLhm = new cylatroLhm();
                        oLhm.fillByLhmId(cBoxId, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                        // Only a box whose kBenutzer is another user triggers the question; a box
                        // with kBenutzer 0 or the current user's key passes without asking.
                        if (oLhm.kBenutzer > 0 && oLhm.kBenutzer != GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer)
                        {
                            cylatroMessageControl oControl = new cylatroMessageControl();
                            oControl.InitControl(cylatroMessageControl.ControlMode.Frage, "Box in Bearbeitung", "Die Box befindet sich gerade in Bearbeitung an einem anderen Packplatz. Möchten Sie trotzdem fortfahren?", "Ja", "Nein");
                            var result = fr.ShowDialog(oControl, false, 250, true);
                            if (result == Controls.ModalUserControl.ModalDialogResult.No)
                            {
                                tbBox.Text = "";
                                Reload();
                                return;
                            }
                        }

                        // true means CheckForTeilliefern already handled the scan, so the input is
                        // not cleared here; tbBox must still hold the id while SetUpForBoxScan
                        // runs.
                        if(SetUpForBoxScan(nRet)) { return; }
                    }
                    
                    


                    // als letztes muss die eingabebox gelöscht werden
                    tbBox.Text = "";
                }
                return;
            }
        }

        /// <summary>
        /// Returns true only when the partial-delivery check handled the scan. Otherwise it sets up
        /// packing, in an order that matters. tbBoxInfo.Tag comes first because
        /// checkGewichtUndVersArt triggers the selection handler that reads it. tbGewicht.Tag is
        /// cleared so the weight is prefilled from the box. fillLvArtikel must run before ShowHint
        /// and SetGuiForVerpacken. The packing timer starts last.
        /// </summary>
        private bool SetUpForBoxScan(int nRet)
        {
            HideMessage();
            TeilLiefernCheck nCheckError;
            
            if (nRet == BOX_NICHT_VOLL)
            {
                nCheckError = CheckForTeilliefern();
                switch (nCheckError)
                {
                    case TeilLiefernCheck.Ok:
                        return true;
                    case TeilLiefernCheck.Error:
                        return false;
                }
            }

            tbBoxInfo.Text = GlobalWMS.Instance.getFehlertext(203000225) + tbBox.Text.Trim();
            tbBoxInfo.Tag = tbBox.Text.Trim();
            
            tbGewicht.Tag = null;
            int nVersandart;
            var oLhm = checkGewichtUndVersArt(tbBox.Text.Trim(), out nVersandart);


            fillLvArtikel(tbBox.Text.Trim());
            ShowHint(nVersandart);
            SetGuiForVerpacken();

            PushHistory(
                string.Format(GlobalWMS.Instance.getFehlertext(203000126), tbBox.Text,
                    oLhm.GetStringOrDefault("cBestellNr", null)), DateTime.Now, zenreNo.Typ.Info, true);
            dTimerGlobal = DateTime.Now;
            return false;
        }

        /// <summary>
        /// Switches from the box list to packing. The pack button is enabled here only without
        /// article scanning; with it, LoadArtikelListViewWithBestellpackItems enables the button
        /// once CanPack holds. The box is then assigned to the current user, and the legend flags
        /// are set from every item.
        /// </summary>
        private void SetGuiForVerpacken()
        {
            btBox.Visibility = System.Windows.Visibility.Visible;
            vShowBoxenList = System.Windows.Visibility.Collapsed;
            vShowtbArtikel = System.Windows.Visibility.Visible;
            // vShowtbArtikel reads Collapsed when the box scan option is off, so the
            // shipping-method field is only shown together with article scanning.
            if (vShowtbArtikel != Visibility.Collapsed)
            {
                vShowtbVersand = System.Windows.Visibility.Visible;
            }
            vShowBox = System.Windows.Visibility.Collapsed;
            tbBoxInfo2.Text = GlobalWMS.Instance.getFehlertext(203000662) + " " + oGlobalBoxPackliste.GetGesammtMenge();
            btNeuPaket.IsEnabled = true;
            textBlock3.Text = GlobalWMS.Instance.getFehlertext(203000228);
            if (!GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVersandboxenScan)
            {
                btVerpacken.IsEnabled = true;
            }
            
            btPackEntf.IsEnabled = false;
            lvPakete.Visibility = System.Windows.Visibility.Collapsed;
            Pakete.Clear();
            
            // Box zuweisen an Mitarbeiter
            LockLHMForBenutzer(tbBox.Text.Trim());

            foreach (BoxPackItem oBoxPackItem in oGlobalBoxPackliste.lBoxPackItems)
            {
                setLegend(oBoxPackItem);
            }
        }

        private void LockLHMForBenutzer(string cLHMId)
        {
            cylatroLhm.LockBox(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, cLHMId);
        }

        /// <summary>
        /// Each legend flag is switched on by items with its matching ItemState string. Flags are
        /// only turned on here; fillLvArtikel and setForNewBox reset them.
        /// </summary>
        private void setLegend(BoxPackItem oBoxPackItem)
        {
            if (oBoxPackItem.ItemState == "PowderBlue" && vShowFreiPos == System.Windows.Visibility.Collapsed)
                vShowFreiPos = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "OhneLagerbestand" && vShowLagerAktiv == System.Windows.Visibility.Collapsed)
                vShowLagerAktiv = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "65535" && vShowVariation == System.Windows.Visibility.Collapsed)
                vShowVariation = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "InaktivArtikel" && vShowInAktiv == System.Windows.Visibility.Collapsed)
                vShowInAktiv = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "16776960" && vShowStueckliste == System.Windows.Visibility.Collapsed)
                vShowStueckliste = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "EazyShipp_Geschenckverpackung" && vShowGeschenkverpackungen == System.Windows.Visibility.Collapsed)
                vShowGeschenkverpackungen = System.Windows.Visibility.Visible;
            if (oBoxPackItem.ItemState == "EazyShipp_EbayFremdangebot" && vShowEbayFremd == System.Windows.Visibility.Collapsed)
                vShowEbayFremd = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Collects all packing hints for the order into one HTML text and shows it once, after
        /// pick-by-light and the credit-note warning. The order note and remark are included only
        /// when nAllePackHinweiseAlsPopUp is 1 and their own option is 1. The customer comment, the
        /// shipping-configuration hints and the article remarks follow. An empty result shows no
        /// dialog.
        /// </summary>
        private void ShowHint(int kVersandart)
        {

            int kBestellung;
            int.TryParse(btVerpacken.Tag.ToString(), out kBestellung);

            Versandkonfiguration oVersandkonfiguration = new Versandkonfiguration(kBestellung, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kVersandart);
            SetPickByLightWerbungsversand(oVersandkonfiguration);
            CheckGutschriftOhneBestellPos();
            string vHinweise = "";
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nAllePackHinweiseAlsPopUp == 1)
            {
                cylatroBestellung oBestellung = new cylatroBestellung();
                oBestellung.getFullBestellhinweis(kBestellung);

                if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cBestellHinweis", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenBestellhinweis == 1)
                    vHinweise += oBestellung.GetStringOrDefault("cBestellHinweis", "") + "<BR><BR>";
                if (!string.IsNullOrWhiteSpace(oBestellung.GetStringOrDefault("cAnmerkung", null)) && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVerpackenAnmerkung == 1)
                    vHinweise += oBestellung.GetStringOrDefault("cAnmerkung", "") + "<BR><BR>";
            }

            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istVerpackenKundenKommentar)
            {
                string vCustomerComment = cylatroKunde.GetKommentarByBestellung(kBestellung);
                if (!string.IsNullOrEmpty(vCustomerComment))
                {
                    vHinweise += "<font face=\"Courier\"> ------------- Kunden Kommentar --------------------------<BR>";
                    vHinweise += vCustomerComment + " <BR> ";
                    vHinweise += "---------------------------------------------------------------<BR><BR></font>";
                }
            }

            // Hints from the shipping configuration are always appended, independent of the
            // options above.
            vHinweise += oVersandkonfiguration.getPackhinweiseUndDruckinfos(true, true);
            string vArtikelAnmerkung = oGlobalBoxPackliste.GetArtikelAnmerkungen();
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istArtikelAnmerkungenPackhinweis && !string.IsNullOrEmpty(vArtikelAnmerkung))
                vHinweise += vArtikelAnmerkung;

            if (!string.IsNullOrWhiteSpace(vHinweise))
            {
                var oMsg = new cylatroHtmlMessageControl();
                oMsg.InitializeControl(vHinweise, "Hinweise", "OK");
                var oMitteilung = new MessageControlModal(fr);
                oMitteilung.ShowDialog(oMsg, false, 600, false);
            }
        }

        /// <summary>
        /// Wenn später eigene komponenten zugefügt wurden, muss das angezeigt werden. Es muss ein Gutschriftswert der Bestellung existieren und kein Bestellwert existieren
        /// </summary>
        private void CheckGutschriftOhneBestellPos()
        {
            string vHint = "";
            string vTitle = "";
            // x is the order value, y the credited value and z the number of credit positions
            // without an order position.
            var gutschrift = cylatroGutschriftpos.GetGutschriftenWertFromBestellung(oGlobalBoxPackliste.kBestellung);

            // Example: x 100 and y 100 gives the fully credited warning. x 100, y 30 and z 2 gives
            // the partial warning. x 100, y 30 and z 0 shows no dialog, and neither does y 0.
            decimal x = gutschrift.GetDecimalOrDefault("BestellungsWert", 0);
            decimal y = gutschrift.GetDecimalOrDefault("GutschriftWert", 0);
            var z = gutschrift.GetInt32OrDefault("GutschriftPosOhneBestellPos", 0);
            //Wenn Gutschriftswert der Bestellung >= echter Bestellwert ist kommt die perfekte Meldung

            if (y >= x && y > 0)
            {

                vHint += string.Format("<BR> <BR> <p> <font size=\"+7\"> Achtung, der Auftrag wurde komplett gutgeschrieben. Bitte prüfen Sie, ob Sie den Auftrag trotzdem ausliefern wollen. <p> </font> <BR> <BR>  Gutschriftswert: {0}  <BR>  Auftragswert: {1} <BR> ", Math.Round(y, 2), Math.Round(x, 2));
                vTitle = "Auftrag komplett gutgeschrieben";
            }
            else if (z > 0 && y > 0)
            {
                vHint += string.Format("<BR> <BR> <p> <font size=\"+7\">  Achtung, der Auftrag wurde teilweise gutgeschrieben. Diese Gutschriften haben jedoch keinen Bezug zur den Auftragspositionen, daher werden weiterhin die gepickten Artikel ausgeliefert. Bitte prüfen Sie den Auftrag genauestens, bevor sie fortfahren. <p> </font> <BR> <BR>  Gutschriftswert: {0} <BR>", Math.Round(y, 2));
                vTitle = "Auftrag teilweise gutgeschrieben";
            }
            if (!string.IsNullOrEmpty(vHint))
            {
                var MitteilungCustom = new cylatroHtmlMessageControl();
                MitteilungCustom.InitializeControl(vHint, vTitle, "OK");
                fr.ShowDialog(MitteilungCustom, false, 600, false);
            }
        }

        /// <summary>
        /// Aktiviert die Pick-by-Light-Anzeigen für den Werbungsversand am Arbeitsplatz
        /// </summary>
        /// <param name="oVersandkonfiguration"></param>
        private void SetPickByLightWerbungsversand(Versandkonfiguration oVersandkonfiguration)
        {
            // Works only with pick-by-light enabled and at least one id. It first calls
            // ClearAllReklameboxen for this machine name, then saves one active Versand entry per
            // id, stamped with warehouse, user, time and machine name.
            if (cylatroOptions.PickByLight)
            {
                List<string> oItems = oVersandkonfiguration.getPickByLightIds();
                if (oItems.Any())
                {
                    cylatroWmsbylightList.ClearAllReklameboxen(Environment.MachineName);

                    cylatroWmsbylightList oWmsbylightList = new cylatroWmsbylightList();
                    foreach (var cId in oItems)
                    {
                        cylatroWmsbylight oItem = new cylatroWmsbylight();
                        oItem.nTyp = cylatroWmsbylight.Typ.Versand;
                        oItem.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
                        oItem.kBenutzer = GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer;
                        oItem.dZeitstempel = DateTime.Now;
                        oItem.nAktiv = (Int16)1;
                        oItem.cId = cId;
                        oItem.cArbeitsPlatz = Environment.MachineName;

                        oWmsbylightList.Add(oItem);
                    }
                    oWmsbylightList.Save();
                }
            }
        }


        /// <summary>
        /// Handles a box that is not full; with no missing pick positions it returns Error. When
        /// the box holds a set or unique item, the user must first answer Yes. In the next dialog,
        /// OK splits the order and continues packing for the split order by returning Weiter. Opt1
        /// returns the box stock to the goods-in place or books it out. Any other answer clears the
        /// input. All other outcomes return Ok.
        /// </summary>
        private TeilLiefernCheck CheckForTeilliefern()
        {
            cylatroPicklisteposList lPicklistePos = new cylatroPicklisteposList();
            lPicklistePos.fillWithFehlMengeInBox(tbBox.Text.Trim(), GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            if (!lPicklistePos.Any())
            {
                ShowMessage(string.Format("Die Box steht im falschen Status. Es gibt keine Teilmengen in der Bestellung die nicht in der Box sind. Bitte prüfen Sie die Bestellung."), MessageType.Error, false);
                return TeilLiefernCheck.Error;
            }

            cylatroMessageControl oDlg;
            // Only the first pick position decides whether the box counts as holding a set or a
            // unique item.
            if (lPicklistePos[0].GetInt32OrDefault("kStueckliste", -1) > 0 || !string.IsNullOrWhiteSpace(lPicklistePos[0].GetStringOrDefault("nIsUnique", null)))
            {
                oDlg = new cylatroMessageControl();
                oDlg.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext(202000203), GlobalWMS.Instance.getFehlertext(202000204));
                if (fr.ShowDialog(oDlg, false, 250, true) != Controls.ModalUserControl.ModalDialogResult.Yes)
                {
                    return TeilLiefernCheck.Ok;
                }
            }

            cylatroSelectFromListviewControl oSelectDlg = new cylatroSelectFromListviewControl();
            oSelectDlg.InitControl(cylatroSelectFromListviewControl.ControlMode.MultiSpaltenAnzeige, lPicklistePos, "cOutput", GlobalWMS.Instance.getFehlertext(203000219), GlobalWMS.Instance.getFehlertext(203000220)
                                        , GlobalWMS.Instance.getFehlertext(203000207), "", GlobalWMS.Instance.getFehlertext(203000221), GlobalWMS.Instance.getFehlertext(203000222), GlobalWMS.Instance.getFehlertext(203000223), true);
            // Without the LAGER_WAVERSANDMASKE_TEILLIEFERUNG right the Opt1 button is disabled.
            // The OK button is disabled without LAGER_WAVERSANDMASKE_FEHLMENGE or when the box
            // holds a set or unique item.
            if(!Rechte.Instance.DctRechte.ContainsKey(Recht.LAGER_WAVERSANDMASKE_TEILLIEFERUNG))
            {
                oSelectDlg.disableByPermissionOpt1Button();
            }
            if (!Rechte.Instance.DctRechte.ContainsKey(Recht.LAGER_WAVERSANDMASKE_FEHLMENGE) || lPicklistePos[0].GetInt32OrDefault("kStueckliste", -1) > 0 || !string.IsNullOrWhiteSpace(lPicklistePos[0].GetStringOrDefault("nIsUnique", null)) )
            {
                oSelectDlg.disableByPermissionOkButton();
            }
                var sr = new MessageControlModal(fr).ShowDialog(oSelectDlg, false, 430, true);
                // Count > 0 always holds here, because an empty list has already returned Error.
                if (sr == Controls.ModalUserControl.ModalDialogResult.OK && lPicklistePos.Count > 0)
            {
                cylatroBestellung oBestellung = new cylatroBestellung();
                oBestellung.fillFromDB(lPicklistePos[0].GetInt32OrDefault("kbestellung", -1));
                cylatroLhm oLhm = new cylatroLhm();
                oLhm.fillFromDB(lPicklistePos[0].GetInt32OrDefault("kLhm", -1));

                // The newest order recorded as split from this order becomes the result. A
                // negative return or a missing split order shows an error that includes the return
                // value.
                var m = oBestellung.splitBestellung(oLhm.kLHM);
                var oSplittedOrder = cylatroBestellungList.FindBySplitBestellung(oBestellung.kBestellung).OrderByDescending(o => o.kBestellung).FirstOrDefault();

                if (m < 0 || oSplittedOrder == null || oSplittedOrder.kBestellung == 0)
                {
                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000107), m), MessageType.Error, false);
                    return TeilLiefernCheck.Ok;
                }
                oBestellung = oSplittedOrder;
                // The box is marked Fertig for the split order, and that key becomes the packing
                // order; the method then falls through to return Weiter.
                oLhm.setStatus(cylatroLhmstatus.eStatus.Fertig, oBestellung.kBestellung);
                btVerpacken.Tag = oBestellung.kBestellung;
                loadHint(oBestellung.kBestellung);
            }
            else if (sr == Controls.ModalUserControl.ModalDialogResult.Opt1 && lPicklistePos.Count > 0) //Auf welchen WE-Platz einbuchen
            {
                cylatroLhm oLhm = new cylatroLhm();
                oLhm.fillFromDB(lPicklistePos[0].GetInt32OrDefault("kLhm", -1));
                cylatroPicklisteposList lBreakPickPos =
                    new cylatroPicklisteposList();
                // Any pick position of this order below status 25 whose stock entry still has
                // quantity blocks the return of the box contents.
                lBreakPickPos.fillListFromDB(string.Format(@" select tpicklistepos.*
                                                                 from tlhmstatus 
                                                                 join tbestellpos on tbestellpos.tbestellung_kbestellung = tlhmstatus.kbestellung
                                                                 join tpicklistepos on tpicklistepos.kbestellpos = tbestellpos.kbestellpos
                                                                 join tWarenlagereingang on tWarenlagereingang.kWarenlagereingang = tpicklistepos.kWarenlagereingang
                                                                 where tlhmstatus.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0
                                                                 and tPicklistePos.nStatus < 25", oLhm.kLHM), MissingPropertiesMode.Ignore);

                if (lBreakPickPos.Count > 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(203000189), MessageType.Error, false);
                    return TeilLiefernCheck.Ok;
                }

                var oWePlatz = new cylatroWarenlagerplatz();
                oWePlatz.fillWithWePlatz(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                var cMeldung = string.Empty;
                var bUmlagern = false;

                // The user is asked only when a goods-in place exists: No cancels, Opt1 relocates
                // and any other answer books the stock out. Without such a place the stock is
                // always booked out.
                if (oWePlatz.kWarenLagerPlatz > 0)
                {
                    cMeldung = string.Format("Auf WE Platz Buchen");
                    var o = new cylatroMessageControl();
                    o.InitControl(cylatroMessageControl.ControlMode.Frage
                        , GlobalWMS.Instance.getFehlertext(203000663)
                        , string.Format(GlobalWMS.Instance.getFehlertext(203000664), oWePlatz.cName)
                        , "Bestand ausbuchen"
                        , "Abbrechen"
                        , ""
                        , ""
                        , cMeldung);
                    var sr2 = new MessageControlModal(fr).ShowDialog(o, false, 250, true);
                    if (sr2 == Controls.ModalUserControl.ModalDialogResult.No)
                    {
                        return TeilLiefernCheck.Ok;
                    }
                    else if (sr2 == Controls.ModalUserControl.ModalDialogResult.Opt1)
                    {
                        bUmlagern = true;
                    }
                }

                var lWarenLagerEingang = new cylatroWarenlagereingangList();
                lWarenLagerEingang.fillListFromDB(string.Format(@" select twarenlagereingang.*, tArtikel.cLagerArtikel
                                                                 from twarenlagereingang 
                                                                 join tArtikel on tArtikel.kArtikel = twarenlagereingang.kArtikel
                                                                 where twarenlagereingang.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0", oLhm.kLHM), MissingPropertiesMode.Ignore);
                cylatroPicklisteposList lPicklistePosListNeu =
                    new cylatroPicklisteposList();
                lPicklistePosListNeu.fillListFromDB(string.Format(@" select tpicklistepos.*
                                                                 from tpicklistepos 
                                                                 join twarenlagereingang on twarenlagereingang.kwarenlagereingang = tpicklistepos.kwarenlagereingang
                                                                 where twarenlagereingang.kLHM = {0}
                                                                 and twarenlagereingang.fAnzahlAktuell > 0
                                                                 and tPicklistePos.nStatus = 30", oLhm.kLHM), MissingPropertiesMode.Ignore);
                // Every stock entry with a best-before date or a batch is checked against the
                // target place first. A refused place therefore stops before any pick position is
                // deleted or any stock is moved.
                if (bUmlagern)
                {
                    foreach (var oWarenlagereingang in lWarenLagerEingang)
                    {
                        if (oWarenlagereingang.dMHD > DateTime.MinValue || !string.IsNullOrWhiteSpace(oWarenlagereingang.cChargenNr))
                        {
                            int z = cylatroWarenlagereingang.checkObZielplatzErlaubtWMS(oWarenlagereingang.kArtikel, oWePlatz.kWarenLagerPlatz, oWarenlagereingang.cChargenNr, oWarenlagereingang.dMHD == DateTime.MinValue ? "" : oWarenlagereingang.dMHD.ToShortDateString());
                            if (z > 0)
                            {
                                this.ShowMessage(string.Format("Der We Platz ist für den Artikel {0} mit Menge {1} nicht erlaubt.", oWarenlagereingang.GetStringOrDefault("cArtNr", null), (decimal)oWarenlagereingang.fAnzahlAktuell), MessageType.Error, false);
                                return TeilLiefernCheck.Ok;
                            }
                        }
                    }

                    // Pick positions with status 30 on this box are deleted, then each stock entry
                    // is relocated with its full current quantity; a result of 0 or less stops
                    // with a message.
                    lPicklistePosListNeu.deleteInDB(true);
                    foreach (cylatroWarenlagereingang oWarenlagereingang in lWarenLagerEingang)
                    {
                        int nRet = WarenLagerBestandsBuchung.lagerPlatzUmlagern(
                            oWarenlagereingang.kWarenLagerPlatz,
                            oWarenlagereingang.kArtikel,
                            oWePlatz.kWarenLagerPlatz,
                            (decimal)oWarenlagereingang.fAnzahlAktuell,
                            null,
                            oWarenlagereingang.cChargenNr,
                            oWarenlagereingang.dMHD > DateTime.MinValue ? oWarenlagereingang.dMHD.ToShortDateString() : null,
                            0,
                            0,
                            cylatroBuchungsart.Buchungsart.WMS_Wareneingang_Umlagern,
                            0);
                        if (nRet <= 0)
                        {
                            this.ShowMessage(string.Format("Artikel {0} mit Menge {1} konnte nicht umgelagert werden. Vorgang abgebrochen.", oWarenlagereingang.GetStringOrDefault("cArtNr", null), (decimal)oWarenlagereingang.fAnzahlAktuell), MessageType.Error, false);
                            return TeilLiefernCheck.Ok;
                        }

                    }
                }
                else
                {
                    lPicklistePosListNeu.deleteInDB(true);
                    foreach (cylatroWarenlagereingang oWarenlagereingang in lWarenLagerEingang)
                    {
                        // Each entry's full current quantity is booked out as discard. For stock
                        // articles the same number of serial numbers is deleted, with the quantity
                        // truncated to int. A stock update for all affected articles is sent at
                        // the end.
                        oWarenlagereingang.BucheAus((decimal)oWarenlagereingang.fAnzahlAktuell, GlobalWMS.Instance.getFehlertext(203000224), cylatroBuchungsart.Buchungsart.WMS_Wareneingang_Verwurf, 0, 0);
                        if (oWarenlagereingang.GetStringOrDefault("cLagerArtikel", null) == "Y")
                        {
                            bririLiaList.löscheSeriennummern((int)oWarenlagereingang.fAnzahlAktuell, oWarenlagereingang.kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                        }
                    }
                    TorveTo.Instance.SendStockupdate(lWarenLagerEingang.Select(a => a.kArtikel));
                }

                //Lhm auf Status 10 für Kundeninfo (gesamtes Lhm)
                oLhm.setStatus(cylatroLhmstatus.eStatus.Bearbeite, 0);

                // The box has been set to Bearbeite with order 0 just above. The input is cleared,
                // and Ok stops the setup.
                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000190), tbBox.Text.Trim()), MessageType.Success, true);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000190), tbBox.Text.Trim()), DateTime.Now, zenreNo.Typ.Info, true);
                tbBox.Text = "";
                return TeilLiefernCheck.Ok;
            }
            else
            {
                tbBox.Text = "";
                return TeilLiefernCheck.Ok;
            }
            // Reached only after a successful split, so the caller goes on to set the box up for
            // the split order.
            return TeilLiefernCheck.Weiter;
        }

        /// <summary>
        /// Removes the selected package. When the selected row has no method text and at least two
        /// packages exist, the row above it is removed instead. The list hides and the button is
        /// disabled once at most one row remains.
        /// </summary>
        private void btPackEntf_Click(object sender, RoutedEventArgs e)
        {
            if (lvPakete.SelectedItem != null)
            {
                var item = (PaketeInfo)lvPakete.SelectedItem;
                if (item.cVersandart == null && Pakete.Count >= 2)
                {
                    item = (PaketeInfo)lvPakete.Items[lvPakete.SelectedIndex - 1];
                }
                Pakete.Remove(item);
                PushHistory(string.Format(GlobalWMS.Instance.getFehlertext(203000127), item.cName), DateTime.Now, zenreNo.Typ.Info, true);
                if (lvPakete.Items.Count <= 1)
                {
                    lvPakete.Visibility = System.Windows.Visibility.Collapsed;
                    btPackEntf.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Resets the legend flags, builds the box article list, binds it and shows the box's order
        /// in the details panel.
        /// </summary>
        private void fillLvArtikel(string cBoxId)
        {
            
            vShowEbayFremd = vShowStueckliste = vShowFreiPos = vShowLagerAktiv = vShowVariation = vShowInAktiv = vShowGeschenkverpackungen = System.Windows.Visibility.Collapsed;
            oGlobalBoxPackliste = new BoxPackListe(cBoxId);
            LoadArtikelListViewWithBestellpackItems();
            AuftragDetails.Bestellung = oGlobalBoxPackliste.kBestellung;


        }


        private void btShowAuftrag_Click(object sender, RoutedEventArgs e)
        {
            vShowAuftragDet = System.Windows.Visibility.Visible;
            vShowArtikelDet = System.Windows.Visibility.Collapsed;
            lvArtikel.SelectedIndex = -1;
        }

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvArtikel.SelectedItem != null)
            {
                BoxPackItem oBoxPackItem = (BoxPackItem)lvArtikel.SelectedItem;

                ArtikelDetails.Artikel = oBoxPackItem.kArtikel;
                vShowAuftragDet = System.Windows.Visibility.Collapsed;
                vShowArtikelDet = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Loads the order-position properties into the row's detail list, but only for rows whose
        /// item is a cylatroLhm.
        /// </summary>
        private void lvArtikel_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            ListView oDetailList = e.DetailsElement as ListView;

            cylatroLhm oBoxPackItem = e.Row.Item as cylatroLhm;
            if (oBoxPackItem != null)
            {
                cylatroBestelleigenschaftList lEigenschaftList = new cylatroBestelleigenschaftList();
                lEigenschaftList.fillListFromDB(string.Format(@"select * from tbestelleigenschaft
                                                      where tbestelleigenschaft.kBestellpos = {0}", oBoxPackItem.GetInt32OrDefault("kBestellpos",-1)), MissingPropertiesMode.Ignore);

                oDetailList.ItemsSource = lEigenschaftList;
            }
        }
        #region Artikelliste

        /// <summary>
        /// Marks the selected items that have a visible check box as checked. When no item in the
        /// whole list still has nIsChecked 0, it reports success and turns the pack button green.
        /// Items without a visible check box are included in that final test.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            //checkbox setzen
            if (lvArtikel.SelectedItems.Count > 0)
            {
                foreach (BoxPackItem oLhm in lvArtikel.SelectedItems.Cast<BoxPackItem>().Where(oLhm => oLhm.nCheckVisible == 1))
                {
                    oLhm.nIsChecked = 1;
                }
                if (lvArtikel.Items.Cast<BoxPackItem>().Select(oLhm => oLhm.nIsChecked).Any(nChecked => nChecked == 0))
                {
                    return;
                }
                ShowMessage("Alle Artikel geprüft", MessageType.Success, true);
                btVerpacken.Style = FindResource("cylatroButtonGreenStyle") as Style;
            }

        }

        /// <summary>
        /// Clears the check on the selected items that have a visible check box and restores the
        /// default pack button style.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (lvArtikel.SelectedItems.Count > 0)
            {
                foreach (BoxPackItem oLhm in lvArtikel.SelectedItems.Cast<BoxPackItem>().Where(oLhm => oLhm.nCheckVisible == 1))
                {
                    oLhm.nIsChecked = 0;
                    btVerpacken.Style = FindResource("DefaultButton") as Style;
                }
            }
        }
        #endregion

        #region Scann Kram

        /// <summary>
        /// Shipping-method scan. A trailing # is cut off and requests packing once the method is
        /// set. Example: "EXPRESS#" selects the item whose text is EXPRESS, ignoring case, then
        /// calls btVerpacken_Click. The exact text "#VERPACKEN" packs without changing the method.
        /// The field is disabled while the input is processed, then cleared and re-enabled, and
        /// e.Handled keeps the key from going further.
        /// </summary>
        private void tbVersand_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Tab || e.Key == Key.Return) && tbVersand.Text.Trim().Length > 0)
            {
                bool bVerpacken = false;
                bool bAuchGefunden = false;
                tbVersand.IsEnabled = false;

                if (tbVersand.Text.Trim().ElementAt(tbVersand.Text.Trim().Length - 1) == '#')
                {
                    tbVersand.Text = tbVersand.Text.Trim().Remove(tbVersand.Text.Trim().Length - 1, 1);
                    bVerpacken = true;
                }

                foreach (ComboBoxItem oVersandart in cbVersandart.Items)
                {
                    if (oVersandart.Text.ToUpper() == tbVersand.Text.Trim().ToUpper())
                    {
                        bAuchGefunden = true;
                        cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(oVersandart);
                        break;
                    }
                }

                if (bAuchGefunden)
                {
                    PushHistory(string.Format("Versandart geändert auf {0}.", tbVersand.Text.Trim()), DateTime.Now, zenreNo.Typ.Info, true);
                    ShowMessage(string.Format("Versandart geändert auf {0}.", tbVersand.Text.Trim()), MessageType.Warning, true);
                    if (bVerpacken)
                        btVerpacken_Click(null, null);
                }
                else if (tbVersand.Text.Trim() == "#VERPACKEN")
                {
                    PushHistory("Direktes Verpacken wird ausgeführt.", DateTime.Now, zenreNo.Typ.Info, true);
                    ShowMessage("Direktes Verpacken wird ausgeführt.", MessageType.Warning, true);
                    btVerpacken_Click(null, null);
                }
                else ShowMessage("Keine gültige Versandart in der Eingabe gefunden.", MessageType.Error, true);

                tbVersand.Text = "";
                tbVersand.IsEnabled = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Article scan. The quantity field is optional, and empty means 1. An unparsable quantity
        /// stops with a message and keeps the scanned text. When CheckAndAddArtikel returns false,
        /// the message says the article was not found or is already complete; the scan field is
        /// cleared either way.
        /// </summary>
        private void tbArtikel_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key == Key.Tab || e.Key == Key.Return) && tbArtikel.Text.Trim().Length > 0)
            {

                double fMenge = 1;
                if (tbMenge.Text.Trim().Length > 0 && !cylatroLocalizer.TryParseDouble(tbMenge.Text.Trim(), out fMenge))
                {
                    ShowMessage("Ungültige Menge.", MessageType.Error, true);
                    return;
                }
                if (oGlobalBoxPackliste.CheckAndAddArtikel(tbArtikel.Text.Trim(), fMenge))
                {
                    LoadArtikelListViewWithBestellpackItems();
                }
                else
                {
                    ShowMessage("Artikel nicht gefunden oder bereits komplett erfasst.", MessageType.Error, true);
                }
                tbArtikel.Text = "";
            }
        }



        /// <summary>
        /// Rebinds through an empty list so the view redraws items changed in place. CanPack then
        /// switches between scanning and packing: when it is true the pack button and the
        /// shipping-method field show and the article field hides.
        /// </summary>
        private void LoadArtikelListViewWithBestellpackItems()
        {
            var nLastStuecklistEntry = GetBoxItemListSorted();

            lvArtikel.ItemsSource = new List<BoxPackItem>();
            lvArtikel.ItemsSource = nLastStuecklistEntry;

            bool checkPosition = oGlobalBoxPackliste.CanPack();
            btVerpacken.Visibility = checkPosition ? Visibility.Visible : Visibility.Collapsed;
            vShowtbArtikel = checkPosition ? Visibility.Collapsed : Visibility.Visible;
            vShowtbVersand = checkPosition ? Visibility.Visible : Visibility.Collapsed;
            btVerpacken.IsEnabled = checkPosition;
        }

        /// <summary>
        /// Sorts the box items for display. With istWAVerpackteArtikelNachUnten, fully packed set
        /// components go last, and fully scanned items outside sets move down before the usual keys
        /// apply. Otherwise the keys are the set key, set parents first, the configurable flag, the
        /// unique id, the config-item flag and the article number. Boolean keys sort false before
        /// true.
        /// </summary>
        private IOrderedEnumerable<BoxPackItem> GetBoxItemListSorted()
        {
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.istWAVerpackteArtikelNachUnten)
            {
                var orderBy =
                    oGlobalBoxPackliste.lBoxPackItems
                        .OrderBy(n => n.kBestellstueckliste > 0 && oGlobalBoxPackliste.IsStuecklisteKomplettVerpackt(n.kBestellstueckliste) ? 1 : 0) // vollständig gepackte Statlistenkomponenten nach unten
                        .ThenBy(n => n.fMenge - n.fMengeScanned != 0 || n.kBestellstueckliste != 0 ? 0 : 1) //ganz ganz oben alle unverpackten Artikel
                        .ThenBy(n => n.kBestellstueckliste) // alle die ohne Stueckliste liegen ganz ganz unten
                        .ThenBy(n => n.eTyp == BoxPackItem.eFreiPosTyp.StücklistenVater ? 0 : 1)// alle freie Postitionen noch weiter rauf
                        .ThenBy(n => n.bIsKonfiArt)
                        .ThenBy(n => n.cUnique)
                        .ThenBy(n => n.kKonfigItem == 0 ? 0 : 1)  // die nicht verpackten onfigformparts unter die (unverpackten) Stücklisten-Vater und darüber die nicht  konfigurierbare Artikel
                        .ThenBy(n => n.fMenge - n.fMengeScanned != 0 ? 0 : 1) //danach alle verpackten  Artikel
                        .ThenBy(n => n.cAnzeigeArtNr);

                return orderBy;
            }
            else
            {
                var OrderBy2 =
                    oGlobalBoxPackliste.lBoxPackItems
                        .OrderBy(n => n.kBestellstueckliste) // alle die ohne Stueckliste liegen ganz ganz unten
                        .ThenBy(n => n.eTyp == BoxPackItem.eFreiPosTyp.StücklistenVater ? 0 : 1)// alle freie Postitionen noch weiter rauf
                        .ThenBy(n => n.bIsKonfiArt)
                        .ThenBy(n => n.cUnique)
                        .ThenBy(n => n.kKonfigItem == 0 ? 0 : 1)  // die nicht verpackten onfigformparts unter die (unverpackten) Stücklisten-Vater und darüber die nicht  konfigurierbare Artikel
                        .ThenBy(n => n.cAnzeigeArtNr);
                return OrderBy2;
            }
        }


        private void bMinusArtikel_Click(object sender, RoutedEventArgs e)
        {
            AlterArtikel(false);

        }

        private void bPlusArtikel_Click(object sender, RoutedEventArgs e)
        {
            AlterArtikel(true);

        }

        /// <summary>
        /// Adds the quantity field to the selected item, or subtracts it. An empty field means 1,
        /// and an unparsable one gives 0 from decimal.TryParse. The list is then refreshed, the
        /// quantity cleared, and IsButtonFocused reset so the focus loop may take focus again.
        /// </summary>
        private void AlterArtikel(bool Addieren)
        {
            BoxPackItem oBoxPackItemToAdd = (BoxPackItem)lvArtikel.SelectedItem;
            if (oBoxPackItemToAdd == null)
                return;
            decimal fMenge;
            if (tbMenge.Text.Trim().Length == 0)
            {
                fMenge = 1;
            }
            else
            {
                decimal.TryParse(tbMenge.Text.Trim(), out fMenge);
            }
            if (Addieren)
            {
                oBoxPackItemToAdd.FillWithMenge(fMenge);
            }
            else
            {
                oBoxPackItemToAdd.SubstractMenge(fMenge);
            }
            LoadArtikelListViewWithBestellpackItems();
            tbMenge.Text = "";

            IsButtonFocused = false;
        }

        /// <summary>
        /// Set when a +/- button receives focus, so setArtikelFocus leaves focus alone until
        /// AlterArtikel clears the flag.
        /// </summary>
        private bool IsButtonFocused;

        private void Button_GotFocus(object sender, RoutedEventArgs e)
        {
            IsButtonFocused = true;
        }

        #endregion Scann Kram

        /// <summary>
        /// Releases the box from the current user, resets the form and reloads the box list.
        /// </summary>
        private void btBox_Click(object sender, RoutedEventArgs e)
        {
            UnlockLHMForBenutzer(tbBoxInfo.Tag.ToString());
            setForNewBox();
            SetFocus(tbBox);
            Reload();
        }

        /// <summary>
        /// Toggles the box assignment. A box of the current user is released, an unassigned box is
        /// assigned to the current user, and a box of another user is left as it is.
        /// </summary>
        private void lvBoxen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvBoxen.SelectedItem != null)
            {
                cylatroLhm oLhm = (cylatroLhm)lvBoxen.SelectedItem;
                if (oLhm.kBenutzer > 0)
                {
                    if(oLhm.kBenutzer == GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer)
                        UnlockLHMForBenutzer(oLhm.cLHMId);
                }
                else
                {
                    LockLHMForBenutzer(oLhm.cLHMId);
                }

                LoadBoxenUebersicht();
            }
        }


        private void UnlockLHMForBenutzer(string cLHMId)
        {
            cylatroLhm.UnlockLockBox(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer, cLHMId);
        }

        private void lvBoxen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvBoxen.SelectedItem != null)
            {
                cylatroLhm oLhm = (cylatroLhm)lvBoxen.SelectedItem;
                // Shows the selected box's order in the details panel; when the box has no order
                // key, -1 is passed.
                AuftragDetails.Bestellung = oLhm.GetInt32OrDefault("kBestellung", -1);
            }
        }

        /// <summary>
        /// Prints article labels. A single selected row opens the print control for its article
        /// with the quantity rounded up, so 2.5 becomes 3. Several rows require a configured label
        /// printer and send (rounded-up quantity, kArtikel) pairs for the rows that have an article
        /// key.
        /// </summary>
        private void btDrucken_Click(object sender, RoutedEventArgs e)
        {
            if (lvArtikel.SelectedItems.Count == 0) return;
            cylatroDruckControl ctrlDruck = new cylatroDruckControl(fr);
            BoxPackItem oBoxPackItem = (BoxPackItem) lvArtikel.SelectedItem;

            if (lvArtikel.SelectedItems.Count == 1)
            {
                if (oBoxPackItem != null)
                {
                    base.ShowOverlay(ctrlDruck, false, 500, ColorMode.Normal);
                    ctrlDruck.PushInformation(new jallaZa(oBoxPackItem.kArtikel), (int)Math.Ceiling(oBoxPackItem.fMenge));
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000212), MessageType.Error, false);
                    return;
                }

                if (oBoxPackItem != null)
                {
                    base.ShowOverlay(ctrlDruck, false, 500, ColorMode.Normal);
                    List<Tuple<int, int>> listArtikel = lvArtikel.SelectedItems.Cast<BoxPackItem>().Where(art => art.kArtikel > 0).Select(art => new Tuple<int, int>((int)Math.Ceiling(art.fMenge), art.kArtikel)).ToList();
                    ctrlDruck.PushInformation(listArtikel);
                }
            }
        }
    }
}
