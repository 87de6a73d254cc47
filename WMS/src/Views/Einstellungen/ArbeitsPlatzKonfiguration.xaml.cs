/*
 * Shows and edits the settings of one workstation: label, standard and shipping-label printers,
 * per-shipping-type and per-Amazon-method printers with page scaling, error and success sounds,
 * navigation and tray options, a box-number range, a goods-in bin, a returns bin, F8–F11 shortcuts
 * and the box print service. initGUI fills the controls from GlobalWMS.Instance.ArbeitsplatzInfos
 * and GlobalWMS.Instance.DruckWorker, and runs again on Cancel to throw away unsaved edits. OK
 * first validates the box range, then speicherArbeitsplatzInfos writes the controls back and
 * persists them, and for the WMS application speicherDruck also stores the print-service settings.
 * lBoxenPlaetze carries an nIsSelected "0"/"1" mark per box bin that tree clicks toggle and
 * speicherDruck reads, while bStartingSound keeps the sound combo boxes silent while init code
 * changes their selection.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping.Enum;
using prireTec.classes.Models.Ausgabe.Drucken;
using CYLATRO.Framework.Core.Tools.Reflection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Input;
using WMS.Controls;
using WMS.Core;

namespace WMS.Views.Einstellungen
{
    /// <summary>
    /// Interaktionslogik für ArbeitsPlatzKonfiguration.xaml
    /// </summary>
    public partial class ArbeitsPlatzKonfiguration : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// Box bins returned by the query in initBoxenPlaetzeListe, each row extended with an
        /// nIsSelected column of "0" or "1"; the same objects are shown in tvDruck, toggled by
        /// tvDruck_SelectedItemChanged and read by speicherDruck. It is filled only by initDruck,
        /// which runs only for the WMS application.
        /// </summary>
        private cylatroWarenlagerplatzList lBoxenPlaetze ;
        /// <summary>
        /// Holds 1 while the print service is switched on in this view and 0 otherwise; initDruck
        /// derives it and DruckServiceAktiv_MouseLeftButtonDown flips it.
        /// </summary>
        private int nDruckServiceAktiv;
        /// <summary>
        /// The setter raises PropertyChanged with its own name on every assignment, even when the
        /// value does not change, so anything bound to it refreshes.
        /// </summary>
        public int DruckServiceAktiv
        {
            set
            {
                nDruckServiceAktiv = value;
                OnPropertyChanged("DruckServiceAktiv");
            }
            get
            {
                return nDruckServiceAktiv;
            }
        }
        /// <summary>
        /// True only while initFehlerton or initErfolgston assigns SelectedIndex; that assignment
        /// fires the SelectionChanged handlers, which check this flag so that opening or resetting
        /// the view plays no sound.
        /// </summary>
        private bool bStartingSound;

        #region Auf eigene Shortkeys reagieren
        
        List<ShortKey> lAlternativShortKeys = new List<ShortKey>();

        #endregion

        #region Constructor/Init

        /// <summary>
        /// InitializeComponent has to run before initGUI, because initGUI reads and writes the
        /// named controls, which exist only after it.
        /// </summary>
        public ArbeitsPlatzKonfiguration(MainView oMain)
            : base(oMain)
        {
            InitializeComponent();
            initGUI();
        }
                     
        /// <summary>
        /// Setzt alle Texte in der GUI entsprechend der Benutzerkonfiguration.
        /// </summary>
        private void setGuiTexte()
        {
            // Each text comes either from getFehlertext by its numeric key or from a fixed string.
            // showBoxenRelevantControlls later overwrites tbAutoSer, so this method has to run
            // before it, which initGUI ensures.
            tbStEinst.Text = GlobalWMS.Instance.getFehlertext(203000253);
            tbStDrucker.Text = GlobalWMS.Instance.getFehlertext(203000254);
            tbLbDrucker.Text = GlobalWMS.Instance.getFehlertext(203000255);
            tbLbDruckerVersandetikett.Text = "Versandetikettendrucker";
            tbDruckerEintellungen.Text = "Druckereinstellungen";
            tbRetourenWEPlatz.Text = "Retourenplatz";
            tbFehlertonAk.Text = GlobalWMS.Instance.getFehlertext(203000256);
            cbFehlertöne.ToolTip = GlobalWMS.Instance.getFehlertext(203000257);
            tbErfolgtonAk.Text = GlobalWMS.Instance.getFehlertext(203000487);
            cbErfolgtöne.ToolTip = GlobalWMS.Instance.getFehlertext(203000488);
            
            NavigationToggleAnimation.Content = GlobalWMS.Instance.getFehlertext(203000259);
            NavigationAutoToggle.Content = GlobalWMS.Instance.getFehlertext(203000260);
            RDP.ToolTip = GlobalWMS.Instance.getFehlertext(203000261);
            RDP.Content = GlobalWMS.Instance.getFehlertext(203000262);
            tbAutoSer.Text = GlobalWMS.Instance.getFehlertext(203000263);
            tbDrSerAk.Text = GlobalWMS.Instance.getFehlertext(203000268);
            btCancel.Content = GlobalWMS.Instance.getFehlertext(203000269);
            btOK.Content = GlobalWMS.Instance.getFehlertext(203000270);
            tbWePlatz.Text = "Lokaler WE-Platz";
            tbBoxenBereich.Text = "Boxenbereich";
            tbBoxenBereich2.Text = "-";
            tbBoxenBereich.ToolTip = "Die hier definierten Boxen haben bei der Befüllung Priorität.";
            tbShortCutF8.Text = "Shortcut F8";
            tbShortCutF9.Text = "Shortcut F9";
            tbShortCutF10.Text = "Shortcut F10";
            tbShortCutF11.Text = "Shortcut F11";
        }

        /// <summary>
        /// Every init step clears its combo box, child panel or tree before filling it, so calling
        /// initGUI again from btCancel_Click rebuilds the lists without duplicating entries.
        /// HideNonRelevantGuiElements runs after initArbeitsPlatz so that its collapse of
        /// ScrollViewer2 overrides the visibility set there.
        /// </summary>
        private void initGUI()
        {
            setGuiTexte();

            loadPrinter();
            initFehlerton();
            initErfolgston();
            initArbeitsPlatz();
            showBoxenRelevantControlls();

            // WMS gets the print service, shortcuts and goods-in bin lists; WMSversand gets those
            // sections hidden instead, and any other application value gets only the common
            // sections above and the returns bin below.
            if (GlobalWMS.Instance.AktivApplication == cyteVo.Applikation.WMS)
            {
                initDruck();
                fillShortcutList();
                initWePlaetze();
                initShortKeys();
            }
            else if (GlobalWMS.Instance.AktivApplication == cyteVo.Applikation.WMSversand)
            {
                HideNonRelevantGuiElements();
            }

            // The returns bin list is filled for every application.
            initRetourenPlaetze();
        }

        /// <summary>
        /// When nVersandboxenProzess is not 1, the box range group is made Hidden, which keeps its
        /// layout space, unlike the Collapsed groups in HideNonRelevantGuiElements, and the auto
        /// label gets a suffix saying box shipping is not active.
        /// </summary>
        private void showBoxenRelevantControlls()
        {
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess != 1)
            {
                gBoxenBereich.Visibility = Visibility.Hidden;
                tbAutoSer.Text = string.Format("{0} (Boxenversand nicht aktiv)", GlobalWMS.Instance.getFehlertext(203000263));
            }
        }

        /// <summary>
        /// Used for WMSversand, where the shortcut, goods-in bin and box print-service lists are
        /// never filled. With cbWePlatz empty and unselected, speicherArbeitsplatzInfos leaves
        /// LocalWePlatz unchanged. Setting BoxRow1 to height 0 makes that row take no space at all.
        /// </summary>
        private void HideNonRelevantGuiElements()
        {
            gWePlatz.Visibility = Visibility.Collapsed;
            gShortCut8.Visibility = Visibility.Collapsed;
            gShortCut9.Visibility = Visibility.Collapsed;
            gShortCut10.Visibility = Visibility.Collapsed;
            gShortCut11.Visibility = Visibility.Collapsed;
            ScrollViewer2.Visibility = Visibility.Collapsed; //Druckerkonfiguration für Boxenbereich
            gBoxenBereich.Visibility = Visibility.Collapsed;
            BoxRow1.Height = new GridLength(0);
        }

        /// <summary>
        /// Lokaler WE-Platz
        /// </summary>
        private void initWePlaetze()
        {
            // Index 0 is the "no local goods-in bin" entry with the empty value, and each active
            // goods-in bin of the current warehouse follows with its kWarenLagerPlatz as a string
            // value.
            var lwePlaetze = new cylatroWarenlagerplatzList();
            lwePlaetze.fillCompleteByActivWePlaetze(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            cbWePlatz.Items.Clear();
            cbWePlatz.Items.Add(new ComboBoxItem("Kein lokaler WE-Platz", "", null));

            foreach (var oWePlatz in lwePlaetze)
            {
                cbWePlatz.Items.Add(new ComboBoxItem(oWePlatz.cName, oWePlatz.kWarenLagerPlatz.ToString(), oWePlatz));
            }

            // The stored LocalWePlatz is matched against the item values as a string. If nothing
            // matches, for example when the stored value is 0 ("0" differs from the empty value of
            // the first entry), the combo keeps no selection after Items.Clear.
            var selectedWePlatz =
                cbWePlatz.Items.Cast<ComboBoxItem>()
                    .Where(oItem => oItem.Value == GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz.ToString());
            // Only the first matching item is used; the loop stops after selecting it.
            foreach (var selectedItem in selectedWePlatz)
            {
                cbWePlatz.SelectedIndex = cbWePlatz.Items.IndexOf(selectedItem);
                break;
            }
        }

        /// <summary>
        /// Retourenplatz
        /// </summary>
        private void initRetourenPlaetze()
        {
            // Keeps only bins of the current warehouse whose type is Retourenplatz and whose
            // status is Aktiv.
            var oRetourenPlaetze = new List<cylatroWarenlagerplatz>();
            oRetourenPlaetze = cylatroWarenlagerplatzList
                    .FindByWarenLager(GlobalWMS.Instance.cylatroWarenlager.kWarenLager)
                    .Where(o => o.kWarenLagerPlatzTyp == cylatroWarenlagerplatz.Platztyp.Retourenplatz && o.nStatus == cylatroWarenlagerplatz.Status.Aktiv)
                    .ToList();

            cbRetourenWEPlatz.Items.Clear();
            // The "Manuell wählen" entry carries the value "0", so a stored kRetourenPlatz of 0
            // preselects it, and saving it writes 0 back through int.TryParse.
            cbRetourenWEPlatz.Items.Add(new ComboBoxItem("Manuell wählen", "0"));
            foreach (var oWePlatz in oRetourenPlaetze)
            {
                cbRetourenWEPlatz.Items.Add(new ComboBoxItem(oWePlatz.cName, oWePlatz.kWarenLagerPlatz.ToString(), oWePlatz));
            }

            // The stored kRetourenPlatz is compared as a string with the item values; the first
            // match is selected and with no match the combo stays unselected.
            var selectedWePlatz =
                cbRetourenWEPlatz.Items.Cast<ComboBoxItem>()
                    .Where(oItem => oItem.Value == GlobalWMS.Instance.ArbeitsplatzInfos.kRetourenPlatz.ToString());
            foreach (var selectedItem in selectedWePlatz)
            {
                cbRetourenWEPlatz.SelectedIndex = cbRetourenWEPlatz.Items.IndexOf(selectedItem);
                break;
            }
        }
        #endregion

        #region Shortcut

        /// <summary>
        /// initShortKeys has to run after fillShortcutList, because SetShortKey searches the items
        /// that fillShortcutList adds. Stored keys other than F8–F11 are skipped, and a stored
        /// dialog name that is no longer in the list leaves that combo on the "Nicht belegt" entry
        /// chosen by fillShortcutList.
        /// </summary>
        private void initShortKeys()
        {
            foreach (var pair in GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys)
            {
                switch (pair.oKey)
                {
                    case Key.F8:
                        this.SetShortKey(cbShortCutF8, pair.cDialog);
                        break;
                    case Key.F9:
                        this.SetShortKey(cbShortCutF9, pair.cDialog);
                        break;
                    case Key.F10:
                        this.SetShortKey(cbShortCutF10, pair.cDialog);
                        break;
                    case Key.F11:
                        this.SetShortKey(cbShortCutF11, pair.cDialog);
                        break;
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Matches on Value, which for the navigation entries is the node Name, and selects the
        /// first item found.
        /// </summary>
        private void SetShortKey(System.Windows.Controls.ComboBox cbShortKey, string cDialog)
        {
            foreach (ComboBoxItem oItem in cbShortKey.Items)
            {
                if (oItem.Value == cDialog)
                {
                    cbShortKey.SelectedIndex = cbShortKey.Items.IndexOf(oItem);
                    break;
                }
            }
        }

        /// <summary>
        /// Every combo gets "Nicht belegt" with the value "None" at index 0, followed by one entry
        /// per node of every group in Navigation.MainNavigation, using the node Name as both text
        /// and value. SaveShortKey treats index 0 as no shortcut.
        /// </summary>
        private void fillShortcutList()
        {
            cbShortCutF8.Items.Clear();
            cbShortCutF9.Items.Clear();
            cbShortCutF10.Items.Clear();
            cbShortCutF11.Items.Clear();

            cbShortCutF8.Items.Add(new ComboBoxItem("Nicht belegt", "None"));
            cbShortCutF9.Items.Add(new ComboBoxItem("Nicht belegt", "None"));
            cbShortCutF10.Items.Add(new ComboBoxItem("Nicht belegt", "None"));
            cbShortCutF11.Items.Add(new ComboBoxItem("Nicht belegt", "None"));

            foreach (var group in Navigation.MainNavigation)
            {
                foreach (var item in @group.Nodes)
                {
                    cbShortCutF8.Items.Add(new ComboBoxItem(item.Name, item.Name));
                    cbShortCutF9.Items.Add(new ComboBoxItem(item.Name, item.Name));
                    cbShortCutF10.Items.Add(new ComboBoxItem(item.Name, item.Name));
                    cbShortCutF11.Items.Add(new ComboBoxItem(item.Name, item.Name));
                }
            }

            // Index 0 is the default, so a key with no stored shortcut shows "Nicht belegt".
            cbShortCutF8.SelectedIndex = 0;
            cbShortCutF9.SelectedIndex = 0;
            cbShortCutF10.SelectedIndex = 0;
            cbShortCutF11.SelectedIndex = 0;
        }

        #endregion

        #region PrinterType
        /// <summary>
        /// The row combo gets the getFehlertext(203000249) entry with value "0", then "Drucker aus
        /// Vorlage" with value "-1", then one entry per installed printer named after it. Loading
        /// matches stored printer names against the item Text, and saving writes the combo Text, or
        /// "" for index 0.
        /// </summary>
        private void FillWithPrinterTypes(cylatroCheckBoxWithComboBox oBoxWithComboBox)
        {
            oBoxWithComboBox.FillAuswahl(GlobalWMS.Instance.getFehlertext(203000249), "0");
            oBoxWithComboBox.FillAuswahl("Drucker aus Vorlage", "-1");

            foreach (Drucker p in Drucker.InstallierteDrucker)
            {
                oBoxWithComboBox.FillAuswahl(p.cName, p.cName);
            }
        }
        #endregion

        #region PrinterSettings
        /// <summary>
        /// The three printer combos share one item list: index 0 is the getFehlertext(203000249)
        /// entry, index 1 is "Drucker aus Vorlage", and installed printers start at index 2 with
        /// their own index as the value. A stored name selects the matching printer, and "Drucker
        /// aus Vorlage" selects index 1. Any other stored name, including an empty one, leaves
        /// index 0. Example: with printers A and B installed and cDruckerStandard "B", A gets index
        /// 2, B gets index 3, and the standard combo selects 3.
        /// </summary>
        private void loadPrinter()
        {
            // The per-shipping-type and Amazon rows are rebuilt first; they use their own combo
            // boxes and do not touch the three shared printer lists.
            LoadCylatroShippingPrinter();
            LoadAmazonPrinter();

            ClearDruckerItems();

            // The counter starts at 1 and is increased before use, so the first installed printer
            // gets 2, which equals its position after the two fixed entries.
            int nIndexOfLabelPrinter = 1;
            int nDruckerPfadLabel = 0;
            int nDruckerPfadStandard = 0;
            int druckerPfadVersandetikett = 0;

            var oItem = new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000249), "0");
            SetItemToAllDrucker(oItem);

            oItem = new ComboBoxItem("Drucker aus Vorlage", "");
            SetItemToAllDrucker(oItem);

            foreach (Drucker p in Drucker.InstallierteDrucker)
            {
                nIndexOfLabelPrinter++;
                oItem = new ComboBoxItem(p.cName, nIndexOfLabelPrinter.ToString());
                SetItemToAllDrucker(oItem);

                if (p.cName == GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel)
                {
                    nDruckerPfadLabel = nIndexOfLabelPrinter;
                }

                if (p.cName == GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard)
                {
                    nDruckerPfadStandard = nIndexOfLabelPrinter;
                }

                if (p.cName == GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett)
                {
                    druckerPfadVersandetikett = nIndexOfLabelPrinter;
                }
            }

            // These checks run after the loop, so a stored "Drucker aus Vorlage" always selects
            // index 1, the fixed second entry.
            if (GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel == "Drucker aus Vorlage")
            {
                nDruckerPfadLabel = 1;
            }
            if (GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard == "Drucker aus Vorlage")
            {
                nDruckerPfadStandard = 1;
            }
            if (GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett == "Drucker aus Vorlage")
            {
                druckerPfadVersandetikett = 1;
            }

            cbDruckerPfadLabel.SelectedIndex = nDruckerPfadLabel;
            cbDruckerPfadStandard.SelectedIndex = nDruckerPfadStandard;
            cbDruckerPfadVersandetikett.SelectedIndex = druckerPfadVersandetikett;
        }

        /// <summary>
        /// One row per shipping method that FindByAmazonPrime(1) returns with cAktiv "Y". The row
        /// ID is kVersandArt, which SaveAmazonPrimeDrucker uses as the dictionary key.
        /// </summary>
        private void LoadAmazonPrinter()
        {
            var activeShippingMethods = cylatroVersandartList.FindByAmazonPrime(1).Where(o => o.cAktiv == "Y").ToList();

            AmazonPrime.Children.Clear();

            foreach (var shippingMethod in activeShippingMethods)
            {
                var printerWithSkalierung = new cylatroCheckBoxWithComboBox();
                printerWithSkalierung.cText = shippingMethod.cName;
                printerWithSkalierung.ID = shippingMethod.kVersandArt;

                this.FillWithPrinterTypes(printerWithSkalierung);
                this.FillWithSkalierungsTypes(printerWithSkalierung);

                // ContainsKey is checked before the indexer, so a method with no stored setting
                // gets null and a default row instead of a lookup exception.
                var amazonShip = GlobalWMS.Instance.ArbeitsplatzInfos.AmazonPrinter.ContainsKey(shippingMethod.kVersandArt) ? (cylatroVersandtooldruckeinstellung)GlobalWMS.Instance.ArbeitsplatzInfos.AmazonPrinter[shippingMethod.kVersandArt] : null;

                if (amazonShip != null)
                {
                    // An empty stored printer name selects index 0, which SaveAmazonPrimeDrucker
                    // writes back as an empty name.
                    if (amazonShip.cDruckername.Length == 0)
                    {
                        printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = 0;
                    }
                    else
                    {
                        // Despite its name, this query matches printer entries by their display
                        // Text against the stored cDruckername, and the first match is selected.
                        var skalierung = printerWithSkalierung.cbComboBoxAuswahl.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Text == amazonShip.cDruckername);
                        foreach (var item in skalierung)
                        {
                            int index = printerWithSkalierung.cbComboBoxAuswahl.Items.IndexOf(item);
                            printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = index;
                            break;
                        }
                    }

                    // Scaling entries are matched by their value string against nPageScaling. With
                    // no match the combo stays on index 0, which FillWithSkalierungsTypes
                    // selected.
                    var selectedBoxItem = printerWithSkalierung.cbComboBoxSkalierung.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Value.ToString() == amazonShip.nPageScaling.ToString());
                    foreach (var item in selectedBoxItem)
                    {
                        printerWithSkalierung.cbComboBoxSkalierung.SelectedIndex = printerWithSkalierung.cbComboBoxSkalierung.Items.IndexOf(item);
                        break;
                    }
                }
                else
                {
                    printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = 0;
                }

                AmazonPrime.Children.Add(printerWithSkalierung);
            }
        }

        /// <summary>
        /// Works like LoadAmazonPrinter, but the stored settings come from ShippingDrucker keyed by
        /// the enum value. Clearing the children first keeps a rerun of initGUI from stacking a
        /// second set of rows.
        /// </summary>
        private void LoadCylatroShippingPrinter()
        {
            ShippingDrucker.Children.Clear();

            // One row per CylatroShippingPrinterConfigType value. The enum name is the label and its
            // int is the row ID.
            foreach (var value in Enum.GetValues(typeof(CylatroShippingPrinterConfigType)))
            {
                var printerWithSkalierung = new cylatroCheckBoxWithComboBox();
                printerWithSkalierung.cText = value.ToString();
                printerWithSkalierung.ID = (int)value;

                FillWithPrinterTypes(printerWithSkalierung);
                FillWithSkalierungsTypes(printerWithSkalierung);

                // The enum value is cast to look up the stored setting; SaveCylatroShippingDrucker
                // casts the row ID back to the same enum, so the key survives the round trip
                // through int.
                cylatroVersandtooldruckeinstellung oVersandtooldruckeinstellung = GlobalWMS.Instance.ArbeitsplatzInfos.ShippingDrucker.ContainsKey((CylatroShippingPrinterConfigType)value) ? (cylatroVersandtooldruckeinstellung)GlobalWMS.Instance.ArbeitsplatzInfos.ShippingDrucker[(CylatroShippingPrinterConfigType)value] : null;

                if (oVersandtooldruckeinstellung != null)
                {
                    if (oVersandtooldruckeinstellung.cDruckername.Length == 0)
                    {
                        printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = 0;
                    }
                    else
                    {
                        var skalierung = printerWithSkalierung.cbComboBoxAuswahl.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Text == oVersandtooldruckeinstellung.cDruckername);
                        foreach (var item in skalierung)
                        {
                            int index = printerWithSkalierung.cbComboBoxAuswahl.Items.IndexOf(item);
                            printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = index;
                            break;
                        }
                    }

                    var selectedBoxItem = printerWithSkalierung.cbComboBoxSkalierung.Items.Cast<ComboBoxItem>().Where(oItem => oItem.Value.ToString() == oVersandtooldruckeinstellung.nPageScaling.ToString());
                    foreach (var item in selectedBoxItem)
                    {
                        printerWithSkalierung.cbComboBoxSkalierung.SelectedIndex = printerWithSkalierung.cbComboBoxSkalierung.Items.IndexOf(item);
                        break;
                    }
                }
                else
                {
                    printerWithSkalierung.cbComboBoxAuswahl.SelectedIndex = 0;
                }

                ShippingDrucker.Children.Add(printerWithSkalierung);
            }
        }

        /// <summary>
        /// Adds one entry per CylatroShippingPageScaling value, with the display name from
        /// EnumReader.GetDisplayName as text and the numeric value as a string, so saving can parse
        /// it back with int.TryParse. Index 0 is preselected for rows that have no stored scaling.
        /// </summary>
        private void FillWithSkalierungsTypes(cylatroCheckBoxWithComboBox checkBoxWithComboBox)
        {
            foreach (var value in Enum.GetValues(typeof(CYLATRO.Shipping.Shared.Enums.CylatroShippingPageScaling)))
            {
                checkBoxWithComboBox.FillSkalierung(
                    EnumReader.GetDisplayName((Enum)value),
                    ((int)value).ToString());
            }
            checkBoxWithComboBox.cbComboBoxSkalierung.SelectedIndex = 0;
        }

        /// <summary>
        /// The same item object goes into all three combos, so their lists keep the same order and
        /// indices, which lets loadPrinter use one index counter for all three selections.
        /// </summary>
        private void SetItemToAllDrucker(ComboBoxItem oItem)
        {
            cbDruckerPfadLabel.Items.Add(oItem);
            cbDruckerPfadStandard.Items.Add(oItem);
            cbDruckerPfadVersandetikett.Items.Add(oItem);
        }

        /// <summary>
        /// Needed before loadPrinter adds entries, because initGUI can run again from
        /// btCancel_Click.
        /// </summary>
        private void ClearDruckerItems()
        {
            cbDruckerPfadLabel.Items.Clear();
            cbDruckerPfadStandard.Items.Clear();
            cbDruckerPfadVersandetikett.Items.Clear();
        }
        #endregion

        /// <summary>
        /// Fehlerton
        /// </summary>
        private void initFehlerton()
        {
            // Index 0 is the getFehlertext(203000251) entry with the empty value, which means no
            // sound and is never played. The stored cFehlerTon is matched by value, and with no
            // match index 0 is used. Example: "errorsound3" selects index 3.
            var cTon = GlobalWMS.Instance.ArbeitsplatzInfos.cFehlerTon;
            cbFehlertöne.Items.Clear();
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000251), ""));
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000250) + " 1", "errorsound1"));
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000250) + " 2", "errorsound2"));
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000250) + " 3", "errorsound3"));
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000250) + " 4", "errorsound4"));
            cbFehlertöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000250) + " 5", "errorsound5"));
            
            // Set before SelectedIndex is assigned, because that assignment fires
            // cbFehlertöne_SelectionChanged, which would otherwise play the stored sound.
            bStartingSound = true;

            int i = 0;
            int nIndexSound = 0;
            foreach (ComboBoxItem cbItem in cbFehlertöne.Items)
            {
                if (cbItem.Value == cTon)
                {
                    nIndexSound = i;
                }
                i++;
            }
            cbFehlertöne.SelectedIndex = nIndexSound;
            bStartingSound = false;
        }

        /// <summary>
        /// Erfolgston
        /// </summary>
        private void initErfolgston()
        {
            // Same scheme as initFehlerton with three success sounds. Example: "acceptsound2"
            // selects index 2, while a stored value not in the list, such as "acceptsound5", falls
            // back to index 0, the silent entry.
            var cTon = GlobalWMS.Instance.ArbeitsplatzInfos.cErfolgTon;
            cbErfolgtöne.Items.Clear();
            cbErfolgtöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000251), ""));
            cbErfolgtöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000489) + " 1", "acceptsound1"));
            cbErfolgtöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000489) + " 2", "acceptsound2"));
            cbErfolgtöne.Items.Add(new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000489) + " 3", "acceptsound3"));
                        
            // Suppresses playback in cbErfolgtöne_SelectionChanged while the stored selection is
            // restored.
            bStartingSound = true;

            int i = 0;
            int nIndexSound = 0;
            foreach (ComboBoxItem cbItem in cbErfolgtöne.Items)
            {
                if (cbItem.Value == cTon)
                {
                    nIndexSound = i;
                }
                i++;
            }
            cbErfolgtöne.SelectedIndex = nIndexSound;
            bStartingSound = false;
        }

        /// <summary>
        /// Arbeitsplatz
        /// </summary>
        private void initArbeitsPlatz()
        {
            // A stored 0 in the box range is shown as an empty field, and a non-zero value as its
            // digits. Example: BoxenbereichVon 0 gives "", and 12 gives "12". Saving turns an
            // empty field back into 0.
            tbBoxenBereichBoxBis.Text = GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichBis.ToString().Length > 0 && GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichBis.ToString() != "0" ? GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichBis.ToString() : "";
            tbBoxenBereichBoxVon.Text = GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichVon.ToString().Length > 0 && GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichVon.ToString() != "0" ? GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichVon.ToString() : "";
            RDP.IsChecked = GlobalWMS.Instance.ArbeitsplatzInfos.RDP;
            NavigationAutoToggle.IsChecked = GlobalWMS.Instance.ArbeitsplatzInfos.NavigationAutoToggle;
            NavigationToggleAnimation.IsChecked = GlobalWMS.Instance.ArbeitsplatzInfos.NavigationToggleAnimation;
            TurnOffTrayIcon.IsChecked = GlobalWMS.Instance.ArbeitsplatzInfos.TurnOffTrayIcon;
            // For WMSversand, HideNonRelevantGuiElements runs later in initGUI and collapses this
            // viewer whatever is set here.
            ScrollViewer2.Visibility = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        //Lied aus BoxenPlätze holen und Binden an Objekt
        private void initBoxenPlaetzeListe()
        {
            // The query adds a constant nIsSelected column of 0 to every row. Bins whose id is in
            // DruckWorker.WarenlagerPlaetze are then set to "1", and ids with no matching bin are
            // ignored.
            lBoxenPlaetze = new cylatroWarenlagerplatzList();
            lBoxenPlaetze.fillListFromDB("SELECT tWarenlagerplatz.*, 0 as nIsSelected FROM tWarenlagerplatz WHERE kWarenlagerPlatzTyp = 6 and kWarenlager = " + GlobalWMS.Instance.cylatroWarenlager.kWarenLager + " ORDER BY tWarenlagerPlatz.cName");

            foreach (int CurrId in GlobalWMS.Instance.DruckWorker.WarenlagerPlaetze)
            {
                foreach (cylatroWarenlagerplatz Curr in lBoxenPlaetze)
                {
                    if (Curr.kWarenLagerPlatz == CurrId)
                    {
                        Curr.SetValue("nIsSelected", "1");
                    }
                }
            }
        }

        //Zeight boxenplätze an, und setzt selectede auf haken
        private void showBoxenPlaetzeListe()
        {
            // The tree is rebuilt from lBoxenPlaetze after each change so that changed nIsSelected
            // values are redrawn. Clearing the items also drops the tree selection, which is why
            // tvDruck_SelectedItemChanged returns on a null item and why the same bin can be
            // clicked again to toggle it back.
            tvDruck.Items.Clear();

            foreach (cylatroWarenlagerplatz CurrLp in lBoxenPlaetze)
            {
                tvDruck.Items.Add(CurrLp);
            }
        }
        
        #region Druck
        private void initDruck()
        {
            // The service counts as on only when the print worker is running and the warehouse has
            // nVersandboxenProzess set to 1.
            DruckServiceAktiv = GlobalWMS.Instance.DruckWorker.bisDruckWorker && GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1 ? 1 : 0;

            // Unlike the three shared printer lists, this list has no template entry: index 0 is
            // the getFehlertext(203000249) entry and printers start at index 1. A stored
            // cDruckerPfad that matches no printer leaves index 0.
            cbDruckerPfadService.Items.Clear();
            int i = 0;
            int iSave = 0;
            var oItem = new ComboBoxItem(GlobalWMS.Instance.getFehlertext(203000249), "0");
            cbDruckerPfadService.Items.Add(oItem);

            foreach (Drucker p in Drucker.InstallierteDrucker)
            {
                i++;
                oItem = new ComboBoxItem(p.cName, i.ToString());
                cbDruckerPfadService.Items.Add(oItem);

                if (p.cName == GlobalWMS.Instance.DruckWorker.cDruckerPfad)
                {
                    iSave = i;
                }
            }
            
            cbDruckerPfadService.SelectedIndex = iSave;

            // Lade Boxenpläne
            this.initBoxenPlaetzeListe();
            // Showing the list depends on lBoxenPlaetze, so initBoxenPlaetzeListe has to run
            // first.
            this.showBoxenPlaetzeListe();
        }
        
        /// <summary>
        /// Rebuilds WarenlagerPlaetze from the bins marked "1", then stores the service printer, or
        /// "" for index 0. The running flag is first cleared and then set from DruckServiceAktiv,
        /// so a worker that stays active passes through false before it is switched on again.
        /// Finally speicherDruckerInRegistry persists the result.
        /// </summary>
        private void speicherDruck()
        {
            GlobalWMS.Instance.DruckWorker.WarenlagerPlaetze = new List<int>();

            foreach (cylatroWarenlagerplatz Curr in lBoxenPlaetze)
            {
                if (Curr.GetStringOrDefault("nIsSelected") == "1")
                {
                    GlobalWMS.Instance.DruckWorker.WarenlagerPlaetze.Add(Curr.kWarenLagerPlatz);
                }
            }

            GlobalWMS.Instance.DruckWorker.cDruckerPfad = cbDruckerPfadService.SelectedIndex > 0 ? cbDruckerPfadService.SelectedValue.ToString() : "";

            // Druckservice starten oder anhalten
            if (GlobalWMS.Instance.DruckWorker.bisDruckWorker)
            {
                GlobalWMS.Instance.DruckWorker.bisDruckWorker = false;
            }
            GlobalWMS.Instance.DruckWorker.bisDruckWorker = DruckServiceAktiv == 1;

            GlobalWMS.Instance.DruckWorker.speicherDruckerInRegistry();
        }
        #endregion

        #region Speichern

        /// <summary>
        /// Copies every control into ArbeitsplatzInfos and persists the result with one
        /// speicherInRegistryOrFile call at the end. An unset check box (null IsChecked) counts as
        /// false.
        /// </summary>
        private void speicherArbeitsplatzInfos()
        {
            GlobalWMS.Instance.ArbeitsplatzInfos.RDP = RDP.IsChecked ?? false;
            // Both sound combos always have a selection after initFehlerton and initErfolgston,
            // which the cast and .Value depend on.
            GlobalWMS.Instance.ArbeitsplatzInfos.cFehlerTon = ((ComboBoxItem)cbFehlertöne.SelectedItem).Value;
            GlobalWMS.Instance.ArbeitsplatzInfos.cErfolgTon = ((ComboBoxItem)cbErfolgtöne.SelectedItem).Value;

            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel = cbDruckerPfadLabel.SelectedIndex > 0 ? cbDruckerPfadLabel.SelectedValue.ToString() : "";
            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard = cbDruckerPfadStandard.SelectedIndex > 0 ? cbDruckerPfadStandard.SelectedValue.ToString() : "";
            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett = cbDruckerPfadVersandetikett.SelectedIndex > 0 ? cbDruckerPfadVersandetikett.SelectedValue.ToString() : "";

            GlobalWMS.Instance.ArbeitsplatzInfos.NavigationToggleAnimation = NavigationToggleAnimation.IsChecked ?? false;
            GlobalWMS.Instance.ArbeitsplatzInfos.NavigationAutoToggle = NavigationAutoToggle.IsChecked ?? false;
            GlobalWMS.Instance.ArbeitsplatzInfos.TurnOffTrayIcon = TurnOffTrayIcon.IsChecked ?? false;

            // int.Parse assumes CheckIfBoxenbereicheValid has passed, which btOK_Click ensures
            // before calling this. An empty field is stored as 0.
            GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichBis = tbBoxenBereichBoxBis.Text.Trim().Length > 0 ? int.Parse(tbBoxenBereichBoxBis.Text.Trim()) : 0;
            GlobalWMS.Instance.ArbeitsplatzInfos.BoxenbereichVon = tbBoxenBereichBoxVon.Text.Trim().Length > 0 ? int.Parse(tbBoxenBereichBoxVon.Text.Trim()) : 0;

            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard = cbDruckerPfadStandard.SelectedIndex > 0 ? cbDruckerPfadStandard.SelectedValue.ToString() : "";
            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerVersandetikett = cbDruckerPfadVersandetikett.SelectedIndex > 0 ? cbDruckerPfadVersandetikett.SelectedValue.ToString() : "";
            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel = cbDruckerPfadLabel.SelectedIndex > 0 ? cbDruckerPfadLabel.SelectedValue.ToString() : "";
            GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard = cbDruckerPfadStandard.SelectedIndex > 0 ? cbDruckerPfadStandard.SelectedValue.ToString() : "";


            // Both dictionaries are rebuilt from the row controls that are on screen now.
            SaveCylatroShippingDrucker();
            SaveAmazonPrimeDrucker();
            // The tray flag on AusgabeTrayIconController takes effect at once, separately from the
            // stored TurnOffTrayIcon value.
            melveFen.Classes.Ausgabe.AusgabeTrayIconController.bDontShowTrays = TurnOffTrayIcon.IsChecked ?? false;

            // For WMSversand cbWePlatz has no items and no selection, so this block is skipped and
            // LocalWePlatz keeps its value.
            if (cbWePlatz.SelectedItem != null)
            {
                string nSelectedWePlatz = ((ComboBoxItem)cbWePlatz.SelectedItem).Value;
                int nResultWePlatz = 0;
                // A value that parses as an int replaces the stored goods-in bin; the empty entry clears it.
                if (int.TryParse(nSelectedWePlatz, out nResultWePlatz))
                {
                    GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz = nResultWePlatz;
                }
                else if (nSelectedWePlatz.Length == 0)
                {
                    GlobalWMS.Instance.ArbeitsplatzInfos.LocalWePlatz = 0;
                }
            }

            // Every entry value parses as an int: "0" for "Manuell wählen" and bin ids otherwise.
            // With no selection, kRetourenPlatz stays as it was.
            if (cbRetourenWEPlatz.SelectedItem != null)
            {
                string strSelectedRetourenWePlatz = ((ComboBoxItem)cbRetourenWEPlatz.SelectedItem).Value;
                int nResultWePlatz = 0;
                if (int.TryParse(strSelectedRetourenWePlatz, out nResultWePlatz))
                {
                    GlobalWMS.Instance.ArbeitsplatzInfos.kRetourenPlatz = nResultWePlatz;
                }
            }

            // The shortcut combo boxes are filled only for WMS (fillShortcutList).
            if (GlobalWMS.Instance.AktivApplication == cyteVo.Applikation.WMS)
            {
                SaveShortKeys();
            }

            // Only this call persists the values; until it runs, they exist only in
            // ArbeitsplatzInfos.
            GlobalWMS.Instance.ArbeitsplatzInfos.speicherInRegistryOrFile();
        }

        /// <summary>
        /// Clears the stored Amazon printer settings and adds one entry per row, keyed by the row
        /// ID (kVersandArt), so methods that no longer have a row drop out. The printer name is the
        /// combo Text, or "" when index 0 is selected. A scaling value that does not parse is
        /// stored as 4.
        /// </summary>
        private void SaveAmazonPrimeDrucker()
        {
            GlobalWMS.Instance.ArbeitsplatzInfos.AmazonPrinter.Clear();

            foreach (cylatroCheckBoxWithComboBox shippingPrinter in AmazonPrime.Children)
            {
                int nSkalierung;
                if (!int.TryParse(shippingPrinter.getSelecedlSkalierungValue(), out nSkalierung))
                {
                    nSkalierung = 4;
                }

                var shippingsParams = new cylatroVersandtooldruckeinstellung
                {
                    cDruckername = shippingPrinter.cbComboBoxAuswahl.SelectedIndex != 0 ? shippingPrinter.cbComboBoxAuswahl.Text : "",
                    nPageScaling = nSkalierung
                };

                GlobalWMS.Instance.ArbeitsplatzInfos.AmazonPrinter.Add(shippingPrinter.ID, shippingsParams);
            }
        }
        /// <summary>
        /// Same rules as SaveAmazonPrimeDrucker, but the row ID is cast back to
        /// CylatroShippingPrinterConfigType to form the key, mirroring the (int) cast in
        /// LoadCylatroShippingPrinter.
        /// </summary>
        private void SaveCylatroShippingDrucker()
        {
            GlobalWMS.Instance.ArbeitsplatzInfos.ShippingDrucker.Clear();

            foreach (cylatroCheckBoxWithComboBox shippingPrinter in ShippingDrucker.Children)
            {
                int nSkalierung;
                if (!int.TryParse(shippingPrinter.getSelecedlSkalierungValue(), out nSkalierung))
                {
                    nSkalierung = 4;
                }

                var shippingsParams = new cylatroVersandtooldruckeinstellung
                {
                    cDruckername = shippingPrinter.cbComboBoxAuswahl.SelectedIndex != 0 ? shippingPrinter.cbComboBoxAuswahl.Text : "",
                    nPageScaling = nSkalierung
                };

                GlobalWMS.Instance.ArbeitsplatzInfos.ShippingDrucker.Add((CylatroShippingPrinterConfigType)shippingPrinter.ID, shippingsParams);
            }
        }
        #endregion

        #region Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Selecting a bin toggles its mark: "0" becomes "1", and any other value, including "1",
        /// becomes "0". The following rebuild clears the selection, so each click acts as a single
        /// toggle.
        /// </summary>
        private void tvDruck_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (tvDruck.SelectedItem == null)
            {
                return;
            }

            cylatroWarenlagerplatz w = (tvDruck.SelectedItem as cylatroWarenlagerplatz);
            w.SetValue("nIsSelected", w.GetStringOrDefault("nIsSelected") == "0" ? "1" : "0");
            showBoxenPlaetzeListe();
        }

        /// <summary>
        /// Ok Click
        /// </summary>	
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.CheckIfBoxenbereicheValid())
            {
                return;
            }

            this.speicherArbeitsplatzInfos();

            if (GlobalWMS.Instance.AktivApplication == cyteVo.Applikation.WMS)
            {
                this.speicherDruck();
            }

            ShowMessage("Arbeitsplatz Konfiguration gespeichert.", MessageType.Success);
        }

        /// <summary>
        /// Returns true, meaning reject, at the first failing rule: only one field filled, then a
        /// field that is not an integer, then Bis smaller than Von. Examples: Von "5" with Bis ""
        /// fails the first rule, Von "a" with Bis "3" the second, and Von "10" with Bis "4" the
        /// third. Two empty fields pass. The int.Parse calls in the third rule are reached only
        /// after the second rule has confirmed both fields parse.
        /// </summary>
        private bool CheckIfBoxenbereicheValid()
        {
            int nZahl;
            if ((tbBoxenBereichBoxBis.Text.Trim().Length > 0 && tbBoxenBereichBoxVon.Text.Trim().Length == 0) ||
                (tbBoxenBereichBoxBis.Text.Trim().Length == 0 && tbBoxenBereichBoxVon.Text.Trim().Length > 0))
            {
                this.ShowMessage("'Von Box' und 'Bis Box' müßen beide gefüllt oder leer sein.", MessageType.Error);
                return true;
            }
            else if (tbBoxenBereichBoxBis.Text.Trim().Length > 0 &&
                (!int.TryParse(tbBoxenBereichBoxBis.Text.Trim(), out nZahl) || !int.TryParse(tbBoxenBereichBoxVon.Text.Trim(), out nZahl)))
            {
                this.ShowMessage("'Von Box' und 'Bis Box' müßen Zahlen sein.", MessageType.Error);
                return true;
            }
            else if (tbBoxenBereichBoxBis.Text.Trim().Length > 0 &&
                tbBoxenBereichBoxVon.Text.Trim().Length > 0 &&
                int.Parse(tbBoxenBereichBoxBis.Text.Trim()) < int.Parse(tbBoxenBereichBoxVon.Text.Trim()))
            {
                this.ShowMessage("'Von Box' darf nicht größer als 'Bis Box' sein.", MessageType.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Abbruch Knopf
        /// </summary>		
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            if (GlobalWMS.Instance.AktivApplication == cyteVo.Applikation.WMS)
            {
                GlobalWMS.Instance.DruckWorker.loadFromRegistry();
            }
            initGUI();
        }

        /// <summary>
        /// Changes DruckServicestatus
        /// </summary>
        private void DruckServiceAktiv_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess != 1 && DruckServiceAktiv == 0)
            {
                this.ShowMessage("Versand über Boxen ist nicht aktiv.", MessageType.Error);
                return;
            }
            DruckServiceAktiv = DruckServiceAktiv == 1 ? 0 : 1;

            if (DruckServiceAktiv == 1 && lBoxenPlaetze.Any() && lBoxenPlaetze.Count() == 1)
            {
                cylatroWarenlagerplatz lbp = (cylatroWarenlagerplatz)tvDruck.Items.GetItemAt(0);
                lbp.SetValue("nIsSelected", "1");
                showBoxenPlaetzeListe();
            }
        }
        
        /// <summary>
        /// Plays the selected sound as a preview, using the stream from getFehlerTon for the item
        /// value. The silent empty-value entry, a null selection and selection changes made during
        /// init are skipped.
        /// </summary>
        private void cbFehlertöne_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBoxItem oItem = ((ComboBoxItem)cbFehlertöne.SelectedItem);
            if (oItem != null && !string.IsNullOrEmpty(oItem.Value) && !bStartingSound)
            {
                SoundPlayer sp = new SoundPlayer();
                sp.Stream = GlobalWMS.Instance.getFehlerTon(oItem.Value);
                sp.Play();
            }
        }
        /// <summary>
        /// Same preview logic for the success sounds, using the same getFehlerTon lookup with the
        /// acceptsound values.
        /// </summary>
        private void cbErfolgtöne_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBoxItem oItem = ((ComboBoxItem)cbErfolgtöne.SelectedItem);
            if (oItem != null && !string.IsNullOrEmpty(oItem.Value) && !bStartingSound)
            {
                SoundPlayer sp = new SoundPlayer();
                sp.Stream = GlobalWMS.Instance.getFehlerTon(oItem.Value);
                sp.Play();
            }
        }
        
        #endregion

        #region Properties
        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot lead to invoking null.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        #region Shortcut-Verwaltung

        /// <summary>
        /// Removes entries stored for kKey from the shared list, then adds one with the combo value
        /// when an entry other than "Nicht belegt" (index 0) is selected.
        /// </summary>
        private void SaveShortKey(System.Windows.Controls.ComboBox cComboBox, Key kKey)
        {
            for (int nPos = 0; nPos < GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys.Count; nPos++)
            {
                if (GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys[nPos].oKey == kKey)
                {
                    GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys.Remove(GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys[nPos]);
                }
            }

            if (cComboBox.SelectedIndex > 0)
            {
                GlobalWMS.Instance.ArbeitsplatzInfos.lAlternativShortKeys.Add(new ShortKey(kKey, cComboBox.SelectedValue.ToString()));
            }
        }

        /// <summary>
        /// Speichert die Shortkeys in die Übersicht
        /// </summary>
        private void SaveShortKeys()
        {
            // Each of F8–F11 is saved from its own combo. Entries in the list for other keys are
            // not touched by SaveShortKey.
            SaveShortKey(cbShortCutF8, Key.F8);
            SaveShortKey(cbShortCutF9, Key.F9);
            SaveShortKey(cbShortCutF10, Key.F10);
            SaveShortKey(cbShortCutF11, Key.F11);
        }
        #endregion
    }

}
