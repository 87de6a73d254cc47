/*
 * Runs a dialog view that either creates a new article or edits an existing one for the current
 * warehouse. The one-argument constructor sets nMode 0 (create), and the article constructor sets
 * nMode 1 (edit) and copies the article's fields into the inputs. Both constructors fill the
 * group, unit and storage-area combo boxes before selecting anything in them, then seed the 0/1
 * flags that the bound properties publish through PropertyChanged. btAnlegen_Click validates the
 * inputs and writes the article, its standard-language name row and its per-warehouse options row
 * (default bin and storage area). In create mode it also links the configured new-article
 * category. Two change handlers keep the default bin and the storage area from both being filled,
 * and a completed save raises artikelAnlegenClosed before the overlay is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;
using melveFen.ControllerClasses.Einstellungen.Warenlager;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using lanvaFen.Linq;
using WMS.Controls;
using WMS.Core;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    public partial class ArtikelAnlegen : BaseView, INotifyPropertyChanged
    {
        /// <summary>
        /// Visibility of the MHD and Chargen controls. Both constructors take it from the warehouse
        /// options, and Hidden rather than Collapsed keeps the space the controls take in the
        /// layout.
        /// </summary>
        private Visibility _vMHDModul;
        private Visibility _vChargenModul;
        /// <summary>
        /// Toggle flags for the tick images, each 0 or 1 rather than bool. The constructors seed
        /// them, the MouseLeftButtonDown handlers flip them, and btAnlegen_Click maps them onto
        /// article fields.
        /// </summary>
        private int _nMHDIsSelected;
        private int _nChargeIsSelected;
        private int _nSerNoIsSelected;
        private int _nSZTeilbarIsSelected;
        private int _nArtInaktivIsSelected;

        /// <summary>
        /// False in edit mode when checkForBestand finds stock in this warehouse. The MHD, Charge,
        /// serial and divisible toggles then refuse to change and show an error, but the inactive
        /// toggle ignores this flag.
        /// </summary>
        private bool bcheckBoxesChangeable;

        /// <summary>
        /// Key of the edited article. It stays 0 in create mode, and btPlatzWahl_Click passes that
        /// 0 to the bin picker.
        /// </summary>
        private int kArtikel;

        /// <summary>
        /// Default bin key. The bin picker callback sets it, and btAnlegen_Click resolves it again
        /// from the typed name before writing it to the options row.
        /// </summary>
        private int kVorgabeplatz;

        /// <summary>
        /// 0 for create, 1 for edit. The constructor fixes it, and the button text, the title text
        /// and several branches of btAnlegen_Click read it.
        /// </summary>
        private int nMode;

        /// <summary>
        /// The constructors assign this after InitializeComponent, so the PropertyChanged call is
        /// what lets a binding pick up the new visibility.
        /// </summary>
        public Visibility vMHDModul
        {
            get { return _vMHDModul; }
            set
            {
                _vMHDModul = value;
                OnPropertyChanged("vMHDModul");
            }
        }

        public Visibility vChargenModul
        {
            get { return _vChargenModul; }
            set
            {
                _vChargenModul = value;
                OnPropertyChanged("vChargenModul");
            }
        }

        /// <summary>
        /// btAnlegen_Click saves this as nMHD; 1 means ticked.
        /// </summary>
        public int nMHDIsSelected
        {
            get { return _nMHDIsSelected; }
            set
            {
                _nMHDIsSelected = value;
                OnPropertyChanged("nMHDIsSelected");
            }
        }

        public int nChargeIsSelected
        {
            get { return _nChargeIsSelected; }
            set
            {
                _nChargeIsSelected = value;
                OnPropertyChanged("nChargeIsSelected");
            }
        }

        /// <summary>
        /// 1 is saved as cLagerArtikel "Y", and the edit constructor reads it back from that same
        /// value.
        /// </summary>
        public int nSerNoIsSelected
        {
            get { return _nSerNoIsSelected; }
            set
            {
                _nSerNoIsSelected = value;
                OnPropertyChanged("nSerNoIsSelected");
            }
        }

        /// <summary>
        /// 1 is saved as IstTeilbar true. btAnlegen_Click rejects it together with a ticked serial
        /// flag.
        /// </summary>
        public int nSZTeilbarIsSelected
        {
            get { return _nSZTeilbarIsSelected; }
            set
            {
                _nSZTeilbarIsSelected = value;
                OnPropertyChanged("nSZTeilbarIsSelected");
            }
        }

        /// <summary>
        /// Inverted meaning: 1 marks the article inactive and is saved as cAktiv "N".
        /// </summary>
        public int nArtInaktivIsSelected
        {
            get { return _nArtInaktivIsSelected; }
            set
            {
                _nArtInaktivIsSelected = value;
                OnPropertyChanged("nArtInaktivIsSelected");
            }
        }

        /// <summary>
        /// Chooses the button caption by nMode. This property raises no PropertyChanged, so both
        /// constructors assign nMode before InitializeComponent, and any binding that reads it sees
        /// the final mode.
        /// </summary>
        public string cExecButtonText
        {
            get
            {
                if (nMode == 1)
                {
                    return
                        GlobalWMS.Instance.getFehlertext(
                            203000271
                        );
                }
                return
                    GlobalWMS.Instance.getFehlertext(
                        203000272
                    );
            }
        }

        /// <summary>
        /// Chooses the dialog title by nMode and, like cExecButtonText, depends on nMode being set
        /// before InitializeComponent.
        /// </summary>
        public string cTitleText
        {
            get
            {
                if (nMode == 1)
                {
                    return
                        GlobalWMS.Instance.getFehlertext(
                            203000273
                        );
                }
                return
                    GlobalWMS.Instance.getFehlertext(
                        203000274
                    );
            }
        }

        /// <summary>
        /// Konstruktor für Dialog zum Hinzufügen von Artikeln von Main aus
        /// </summary>
        /// <param name="oMain"></param>
        public ArtikelAnlegen(MainView oMain)
            : base(oMain)
        {
            // Must come before InitializeComponent so that the mode-dependent texts read the
            // create mode.
            this.nMode = 0;

            InitializeComponent();

            // Only create mode offers the button that fetches the next free article number.
            this.btNeuArtNr.Visibility = Visibility.Visible;

            // Fills the combo boxes, which also selects the blank placeholder in the group and
            // unit boxes.
            this.fillComboboxes();

            this.nMHDIsSelected = 0;
            this.nChargeIsSelected = 0;
            this.nSerNoIsSelected = 0;
            this.nSZTeilbarIsSelected = 0;
            this.nArtInaktivIsSelected = 0;

            // A new article has no stock, so its tracking toggles stay editable.
            this.bcheckBoxesChangeable = true;
            this.vChargenModul = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstChargen
                                     ? Visibility.Visible
                                     : Visibility.Hidden;
            this.vMHDModul = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstMHD
                                 ? Visibility.Visible
                                 : Visibility.Hidden;

            // Runs last so the labels take their texts after the controls exist.
            setGuiTexte();
        }

        /// <summary>
        /// Konstruktor für Dialog zum Editieren von Artikeln von der Artikelübersicht aus
        /// </summary>
        /// <param name="oMain"></param>
        /// <param name="oArtikel"></param>
        public ArtikelAnlegen(MainView oMain, jallaZa oArtikel)
            : base(oMain)
        {
            // Must come before InitializeComponent for the same reason as in the create
            // constructor.
            this.nMode = 1;

            InitializeComponent();

            // Must run before the fields below, because selecting the group and the storage area
            // walks the combo items and would find none without them.
            this.fillComboboxes();

            // A null or blank value becomes an empty string in the box.
            this.tbArtikelNr.Text = (!string.IsNullOrWhiteSpace(oArtikel.cArtNr) ? oArtikel.cArtNr : "");
            this.tbArtikelName.Text = (!string.IsNullOrWhiteSpace(oArtikel.cName) ? oArtikel.cName : "");
            this.tbArtikelBez.Text = (!string.IsNullOrWhiteSpace(oArtikel.cBeschreibung) ? oArtikel.cBeschreibung : "");
            this.tbArtikelEAN.Text = (!string.IsNullOrWhiteSpace(oArtikel.cBarcode) ? oArtikel.cBarcode : "");
            this.cbEinheit.Text = (!string.IsNullOrWhiteSpace(oArtikel.cEinheit) ? oArtikel.cEinheit : "");
            // Weights are rounded to four decimals and formatted with the current culture, so
            // 1.23456 shows as 1.2346.
            this.tbArtikelVersandGewicht.Text = (!string.IsNullOrWhiteSpace(Math.Round(oArtikel.fGewicht, 4).ToString())
                                                     ? Math.Round(oArtikel.fGewicht, 4).ToString()
                                                     : "");
            this.tbArtikelArtikelGewicht.Text = (!string.IsNullOrWhiteSpace(Math.Round(oArtikel.fArtGewicht, 4).ToString
                                                     ()) ? Math.Round(oArtikel.fArtGewicht, 4).ToString() : "");
            this.tbArtikelISBN.Text = (!string.IsNullOrWhiteSpace(oArtikel.cISBN) ? oArtikel.cISBN : "");
            this.tbArtikelHAN.Text = (!string.IsNullOrWhiteSpace(oArtikel.cHAN) ? oArtikel.cHAN : "");
            this.tbArtikelUNNummer.Text = (!string.IsNullOrWhiteSpace(oArtikel.cUNNummer) ? oArtikel.cUNNummer : "");
            this.tbArtikelGefahrennummer.Text = (!string.IsNullOrWhiteSpace(oArtikel.cGefahrnr)
                                                     ? oArtikel.cGefahrnr
                                                     : "");
            this.tbArtikelUPC.Text = (!string.IsNullOrWhiteSpace(oArtikel.cUPC) ? oArtikel.cUPC : "");
            this.tbArtikelASIN.Text = (!string.IsNullOrWhiteSpace(oArtikel.cASIN) ? oArtikel.cASIN : "");

            // The number cannot be changed here; in edit mode the save reloads the record by
            // kArtikel, not by number.
            this.tbArtikelNr.IsEnabled = false;

            // Loads the complete options list and takes the row for this warehouse and this
            // article. It is null when none exists, which leaves both the bin and the area empty.
            var oDefaults =
                cylatroWarenlagerartikeloptionenList.FindCompleteAll().FirstOrDefault(
                    oArt =>
                    oArt.kWarenlager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager && oArt.kArtikel == oArtikel.kArtikel);
            // Only the bin name is shown here; btAnlegen_Click turns the name back into a key when
            // saving.
            if (oDefaults != null && oDefaults.kWarenLagerPlatz > 0)
            {
                this.tbVorgabePlatz.Text = oDefaults.WarenLagerPlatz.cName;
            }
            // Runs after the bin name is set. When cbLagerbereich_SelectionChanged fires for a
            // real area, it clears that name, so an article with both a bin and an area stored
            // shows only the area.
            if (oDefaults != null && oDefaults.kWMSLagerBereich > 0)
            {
                SetLagerbereichComboBox(oDefaults.kWMSLagerBereich);
            }
            this.btNeuArtNr.Visibility = Visibility.Hidden;
            this.vChargenModul = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstChargen
                                     ? Visibility.Visible
                                     : Visibility.Hidden;
            this.vMHDModul = GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.IstMHD
                                 ? Visibility.Visible
                                 : Visibility.Hidden;

            // Kept for the reload in btAnlegen_Click and for the bin picker.
            this.kArtikel = oArtikel.kArtikel;

            // Matches the group key against the item values as strings. A key of 0 or a key with
            // no match keeps the placeholder that fillComboboxes selected.
            if (oArtikel.kWarengruppe > 0)
            {
                foreach (ComboBoxItem oCob in this.cbWarengruppe.Items)
                {
                    if (oCob.Value == oArtikel.kWarengruppe.ToString())
                    {
                        this.cbWarengruppe.SelectedItem = oCob;
                        break;
                    }
                }
            }

            var oKategorie = new cylatroKategorie();
            oKategorie.fillFromDB(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kKategorieNeuerArtikel);

            // Only a stored 1 counts as ticked; any other value becomes 0.
            this.nChargeIsSelected = oArtikel.nCharge == 1 ? 1 : 0;
            this.nMHDIsSelected = oArtikel.nMHD == 1 ? 1 : 0;
            this.nSerNoIsSelected = oArtikel.cLagerArtikel == "Y" ? 1 : 0;
            this.nSZTeilbarIsSelected = oArtikel.IstTeilbar ? 1 : 0;
            this.nArtInaktivIsSelected = oArtikel.cAktiv == "N" ? 1 : 0;

            // If the article already has stock in this warehouse, the tracking toggles are locked
            // for the rest of the dialog.
            this.bcheckBoxesChangeable = !this.checkForBestand(oArtikel);

            this.setGuiTexte();
        }

        /// <summary>
        /// Interne Eventhandler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Eventhandler - PropertyChanged
        /// </summary>
        /// <param Name="name"></param>
        protected void OnPropertyChanged([NotNull] string name)
        {
            // Copying the delegate to a local means that a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #region Externe Eventhandler

        /// <summary>
        /// Argumente für das Schließen des Dialogs
        /// </summary>
        public class ArtikelAnlegenClosed : EventArgs
        {
        }

        /// <summary>
        /// Delegates
        /// </summary>
        /// <param name="e"></param>
        public delegate void ArtikelAnlegenClosedEventHandler(ArtikelAnlegenClosed e);

        /// <summary>
        /// Externe Eventhandler
        /// </summary>
        public event ArtikelAnlegenClosedEventHandler artikelAnlegenClosed;

        /// <summary>
        /// Externe Eventhandler
        /// </summary>
        /// <param name="e"></param>
        protected void ONArtikelAnlegenClosed(ArtikelAnlegenClosed e)
        {
            // Raised only at the end of btAnlegen_Click, and with null as the argument, so
            // handlers must not read e.
            if (this.artikelAnlegenClosed != null)
            {
                artikelAnlegenClosed(e);
            }
        }

        #endregion

        /// <summary>
        /// Selects the area item whose value equals the key as text. With no match the current
        /// selection stays as it is.
        /// </summary>
        private void SetLagerbereichComboBox(int kWMSLagerBereich)
        {
            foreach (ComboBoxItem oCob in this.cbLagerbereich.Items)
            {
                if (oCob.Value == kWMSLagerBereich.ToString())
                {
                    this.cbLagerbereich.SelectedItem = oCob;
                    break;
                }
            }
        }

        private void setGuiTexte()
        {
            // Labels and field hints take their texts from the text table by numeric key, while
            // the ASIN label and hint come from the resource file. The description label and hint
            // share one key, and so do the HAN label and hint.
            this.lArtName.Text = GlobalWMS.Instance.getFehlertext(
                203000275
            );
            this.lArtNr.Text = GlobalWMS.Instance.getFehlertext(
                203000276
            );
            this.lArtikelArtikelGewicht.Text = GlobalWMS.Instance.getFehlertext(
                203000277
            );
            this.lArtikelBez.Text = GlobalWMS.Instance.getFehlertext(
                203000278
            );
            this.lArtikelEAN.Text = GlobalWMS.Instance.getFehlertext(
                203000279
            );
            this.lArtikelGefahrennummer.Text = GlobalWMS.Instance.getFehlertext(
                203000280
            );
            this.lArtikelISBN.Text = GlobalWMS.Instance.getFehlertext(
                203000281
            );
            this.lArtikelHAN.Text = GlobalWMS.Instance.getFehlertext(
                203000660
            );
            this.lArtikelASIN.Text = global::talteNor.Properties.Resources.ArtikelAnlegen_lArtikelASIN;
            this.lArtikelUNNummer.Text = GlobalWMS.Instance.getFehlertext(
                203000282
            );
            this.lArtikelUPC.Text = GlobalWMS.Instance.getFehlertext(
                203000283
            );
            this.lArtikelVersandGewicht.Text = GlobalWMS.Instance.getFehlertext(
                203000284
            );
            this.lChargenpflichtig.Text = GlobalWMS.Instance.getFehlertext(
                203000285
            );
            this.lEinheit.Text = GlobalWMS.Instance.getFehlertext(
                203000286
            );
            this.lMHDPflichtig.Text = GlobalWMS.Instance.getFehlertext(
                203000288
            );
            this.lVorgabePlatz.Text = GlobalWMS.Instance.getFehlertext(
                203000289
            );
            this.lWarengruppe.Text = GlobalWMS.Instance.getFehlertext(
                203000290
            );
            this.btAbbrechen.Content = GlobalWMS.Instance.getFehlertext(
                203000291
            );
            this.btPlatzWahl.Content = GlobalWMS.Instance.getFehlertext(
                203000292
            );

            this.tbArtikelNr.LabelText = GlobalWMS.Instance.getFehlertext(
                203000293
            );
            this.tbArtikelName.LabelText = GlobalWMS.Instance.getFehlertext(
                203000294
            );
            this.tbArtikelBez.LabelText = GlobalWMS.Instance.getFehlertext(
                203000278
            );
            this.tbArtikelEAN.LabelText = GlobalWMS.Instance.getFehlertext(
                203000297
            );
            this.tbArtikelArtikelGewicht.LabelText = GlobalWMS.Instance.getFehlertext(
                203000298
            );
            this.tbArtikelVersandGewicht.LabelText = GlobalWMS.Instance.getFehlertext(
                203000299
            );
            this.tbArtikelUNNummer.LabelText = GlobalWMS.Instance.getFehlertext(
                203000300
            );
            this.tbArtikelGefahrennummer.LabelText = GlobalWMS.Instance.getFehlertext(
                203000301
            );
            this.tbArtikelISBN.LabelText = GlobalWMS.Instance.getFehlertext(
                203000302
            );
            this.tbArtikelHAN.LabelText = GlobalWMS.Instance.getFehlertext(
                203000660
            );
            this.tbArtikelUPC.LabelText = GlobalWMS.Instance.getFehlertext(
                203000303
            );
            this.tbArtikelASIN.LabelText = global::talteNor.Properties.Resources.ArtikelAnlegen_lArtikelASIN;
        }

        /// <summary>
        /// Prüft ob ein Artikel auf mindestens einem Lagerplatz liegt
        /// </summary>
        /// <param Name="oArtikel">Das zu prüfende Artikelobjekt</param>
        /// <returns></returns>
        private bool checkForBestand(jallaZa oArtikel)
        {
            // Counts as stock when fillByArtikel finds an incoming record for this article in the
            // current warehouse, that is, a record key above 0.
            var oWlEingang = new cylatroWarenlagereingang();
            oWlEingang.fillByArtikel(oArtikel.kArtikel, GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            return oWlEingang.kWarenLagerEingang > 0;
        }

        /// <summary>
        /// Liest für die Comboboxen die benötigten Daten aus der Datenbank.
        /// </summary>
        private void fillComboboxes()
        {
            // Warengruppen
            var oItems = new List<ComboBoxItem>();
            // Groups are read ordered by name. A blank placeholder with value "0" goes first and
            // is selected, so a group the user never picks saves as 0.
            var oWarengruppeList = new cylatroWarengruppeList();
            oWarengruppeList.fillListFromDB("select * from tWarengruppe order by cname ");

            oItems.Add(new ComboBoxItem(" ", "0"));
            oItems.AddRange(oWarengruppeList.Select(oWarengruppe => new ComboBoxItem(oWarengruppe.cName, oWarengruppe.kWarengruppe.ToString
                                                        ())));

            foreach (var oKassaItem in oItems)
            {
                cbWarengruppe.Items.Add(oKassaItem);
            }
            cbWarengruppe.SelectedIndex = 0;

            oItems = new List<ComboBoxItem>();
            oItems.Add(new ComboBoxItem(" ", "0"));

            // Units come in the standard language, and the placeholder "0" again means no unit.
            oItems.AddRange(cylatroEinheitspracheList.FindBySprache(cylatroSpracheusedList.Standard.kSprache).Select(oEinheit => new ComboBoxItem(oEinheit.cName, oEinheit.kEinheit.ToString
                                                                                                                                                ())));

            foreach (var oKassaItem in oItems)
            {
                cbEinheit.Items.Add(oKassaItem);
            }

            this.cbEinheit.SelectedIndex = 0;

            // Loads the storage areas last, using the same placeholder pattern.
            LoadLagerbereichComboBox();
        }

        private void LoadLagerbereichComboBox()
        {
            var oItems = new List<ComboBoxItem>();

            // Takes only the areas of the current warehouse, sorted by cKuerzel. No item is
            // selected here, so with no choice SelectedItem stays null and the save stores area 0.
            var oWMSlagerberList =
                cylatroWmslagerbereichList.FindByWarenLager(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);

            oItems.Add(new ComboBoxItem(" ", "0"));
            oItems.AddRange(
                oWMSlagerberList.OrderBy(z => z.cKuerzel).Select(oLagerbereich => new ComboBoxItem(oLagerbereich.cKuerzel, oLagerbereich.kWMSLagerBereich.ToString
                                                                                                       ())));

            // Appends without clearing, so a caller that reloads the list must clear the items
            // first, as btLagerbereiche_Click does.
            foreach (var oCob in oItems)
            {
                cbLagerbereich.Items.Add(oCob);
            }
        }

        /// <summary>
        /// Eventhandler - Wenn MHD ausgewählt wird wird Erkennungsvariable geändert
        /// und Bild ausgetauscht
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void MHDCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Flips 1 to 0 and 0 to 1. When the toggles are locked the flag stays unchanged and
            // the shared error text is shown.
            if (this.bcheckBoxesChangeable)
            {
                this.nMHDIsSelected = (this.nMHDIsSelected == 1 ? 0 : 1);
            }
            else
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000148
                    ), MessageType.Error);
            }
        }

        /// <summary>
        /// Eventhandler - Wenn Chargen ausgewählt wird wird Erkennungsvariable geändert
        /// und Bild ausgetauscht
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void ChargenCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same locking and flip as the MHD toggle.
            if (this.bcheckBoxesChangeable)
            {
                this.nChargeIsSelected = (this._nChargeIsSelected == 1 ? 0 : 1);
            }
            else
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000148
                    ), MessageType.Error);
            }
        }

        /// <summary>
        /// Eventhandler - Wenn SerNo ausgewählt wird wird Erkennungsvariable geändert
        /// und Bild ausgetauscht
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void SerNoCheck_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same locking and flip; the result becomes cLagerArtikel on save.
            if (this.bcheckBoxesChangeable)
            {
                this.nSerNoIsSelected = (this._nSerNoIsSelected == 1 ? 0 : 1);
            }
            else
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000148
                    ), MessageType.Error);
            }
        }

        /// <summary>
        /// Eventhandler - Wenn SZTeilbar ausgewählt wird wird Erkennungsvariable geändert
        /// und Bild ausgetauscht
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same locking and flip for the divisible flag.
            if (this.bcheckBoxesChangeable)
            {
                this.nSZTeilbarIsSelected = (this._nSZTeilbarIsSelected == 1 ? 0 : 1);
            }
            else
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000148
                    ), MessageType.Error);
            }
        }

        private void Inaktiv_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Not checked against bcheckBoxesChangeable, so the active state can change even when
            // stock exists. In create mode the save forces the article active anyway.
            this.nArtInaktivIsSelected = (this._nArtInaktivIsSelected == 1 ? 0 : 1);
        }

        /// <summary>
        /// Eventhandler - Abbruch
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void btAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving and without raising artikelAnlegenClosed.
            HideOverlay(false);
        }

        /// <summary>
        /// Eventhandler - Alle Eintragungen annehmen und Artikel anlegen
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void btAnlegen_Click(object sender, RoutedEventArgs e)
        {
            // All checks run before any database write; each failed check shows a message and
            // returns with nothing saved. The empty-number text differs by mode.
            if (this.tbArtikelNr.Text.Trim().Length == 0)
            {
                if (this.nMode == 0)
                {
                    ShowMessage(
                        GlobalWMS.Instance.getFehlertext(
                            203000665
                        ), MessageType.Error);
                }
                else
                {
                    ShowMessage(
                        GlobalWMS.Instance.getFehlertext(
                            203000142
                        ), MessageType.Error);
                }

                return;
            }

            if (this.tbArtikelName.Text.Trim().Length == 0)
            {
                ShowMessage("Bitte den Artikelnamen eingeben.", MessageType.Error);

                return;
            }

            // Rejects a serial-number article that is also marked divisible.
            if (this._nSerNoIsSelected == 1 && this.nSZTeilbarIsSelected == 1)
            {
                ShowMessage("Seriennummernartikel dürfen nicht teilbar sein.", MessageType.Error);

                return;
            }

            // Because | binds tighter than &&, this reads as serial && (MHD | Charge). So serial
            // 1, MHD 0, Charge 1 is rejected, while serial 0 with both ticked passes.
            if (this._nSerNoIsSelected == 1 && this._nMHDIsSelected == 1 | this._nChargeIsSelected == 1)
            {
                ShowMessage("Seriennummernartikel dürfen keine MHD/Charge enthalten.", MessageType.Error);

                return;
            }

            // Create mode looks up the typed number to detect a duplicate. Edit mode reloads the
            // record by key, so fields that this dialog does not show keep their stored values.
            var oArtikel = new jallaZa();

            if (this.nMode == 0)
            {
                oArtikel.fillByArtNr(this.tbArtikelNr.Text.Trim());
            }
            else
            {
                oArtikel.fillFromDB(kArtikel);
            }

            // In create mode, a key found for the typed number means that number is already taken.
            if (oArtikel.kArtikel > 0 && this.nMode == 0)
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000143
                    ), MessageType.Error);

                return;
            }


            // In edit mode the number box is disabled, so this writes back the number loaded by
            // the constructor.
            oArtikel.cArtNr = this.tbArtikelNr.Text.Trim();
            // Optional text fields are trimmed, and a blank input stores an empty string.
            oArtikel.cBeschreibung = ((this.tbArtikelBez.Text.Trim().Length > 0) ? this.tbArtikelBez.Text.Trim() : "");
            oArtikel.cBarcode = ((this.tbArtikelEAN.Text.Trim().Length > 0) ? this.tbArtikelEAN.Text.Trim() : "");

            double fTmp;
            if (this.tbArtikelArtikelGewicht.Text.Trim().Length > 0)
            {
                // The text is parsed with the current culture, the same as the ToString that
                // filled the box. An entry that cannot be parsed stops the save with a message.
                if (!double.TryParse(this.tbArtikelArtikelGewicht.Text.Trim(), out fTmp))
                {
                    ShowMessage("Bitte ein gültiges Artikelgewicht eingeben.", MessageType.Error);

                    return;
                }
                oArtikel.fArtGewicht = fTmp;
            }
            else
            {
                oArtikel.fArtGewicht = 0.0;
            }

            double fTmpVers;
            if (this.tbArtikelVersandGewicht.Text.Trim().Length > 0)
            {
                // Follows the same rule as the article weight: blank stores 0.0, and text that
                // cannot be parsed stops the save.
                if (!double.TryParse(this.tbArtikelVersandGewicht.Text.Trim(), out fTmpVers))
                {
                    ShowMessage("Bitte ein gültiges Versandgewicht eingeben.", MessageType.Error);

                    return;
                }
                oArtikel.fGewicht = fTmpVers;
            }
            else
            {
                oArtikel.fGewicht = 0.0;
            }

            // An unparsable value or the placeholder leaves 0, which is stored as no sales unit.
            int kTmp;
            if (this.cbEinheit.SelectedItem != null)
            {
                kTmp = 0;
                int.TryParse(((ComboBoxItem)this.cbEinheit.SelectedItem).Value, out kTmp);
                oArtikel.kVerkaufsEinheit = kTmp;
            }
            else
            {
                oArtikel.kVerkaufsEinheit = 0;
            }

            int kTmpG;
            // Checks the displayed text rather than the selection. Choosing the placeholder, whose
            // value is "0", also gives group 0.
            if (this.cbWarengruppe.Text.Trim().Length > 0)
            {
                int.TryParse(((ComboBoxItem)this.cbWarengruppe.SelectedItem).Value, out kTmpG);
                oArtikel.kWarengruppe = kTmpG;
            }
            else
            {
                oArtikel.kWarengruppe = 0;
            }

            oArtikel.cISBN = ((this.tbArtikelISBN.Text.Trim().Length > 0) ? this.tbArtikelISBN.Text.Trim() : "");
            oArtikel.cHAN = ((this.tbArtikelHAN.Text.Trim().Length > 0) ? this.tbArtikelHAN.Text.Trim() : "");
            oArtikel.cUNNummer = ((this.tbArtikelUNNummer.Text.Trim().Length > 0)
                                      ? this.tbArtikelUNNummer.Text.Trim()
                                      : "");
            oArtikel.cGefahrnr = ((this.tbArtikelGefahrennummer.Text.Trim().Length > 0)
                                      ? this.tbArtikelGefahrennummer.Text.Trim()
                                      : "");
            oArtikel.cUPC = ((this.tbArtikelUPC.Text.Trim().Length > 0) ? this.tbArtikelUPC.Text.Trim() : "");
            oArtikel.cASIN = ((this.tbArtikelASIN.Text.Trim().Length > 0) ? this.tbArtikelASIN.Text.Trim() : "");
            // Maps the flags back the same way the edit constructor read them: serial 1 becomes
            // "Y", and inactive 1 becomes cAktiv "N".
            oArtikel.nCharge = this._nChargeIsSelected;
            oArtikel.nMHD = this._nMHDIsSelected;
            oArtikel.cLagerArtikel = (this._nSerNoIsSelected == 1 ? "Y" : "N");
            oArtikel.IstTeilbar = this.nSZTeilbarIsSelected == 1;
            oArtikel.cAktiv = (this.nArtInaktivIsSelected == 1 ? "N" : "Y");

            // New articles are marked new, active and stock-active regardless of the inactive
            // toggle, and they are stamped with the current time. They also get the first standard
            // tax class, if one exists; otherwise kSteuerklasse stays as constructed.
            if (this.nMode == 0)
            {
                oArtikel.cNeu = "Y";
                oArtikel.cAktiv = "Y";
                oArtikel.dErstelldatum = DateTime.Now;
                oArtikel.cLagerAktiv = "Y";
                cylatroSteuerklasse oSteuerklasse = cylatroSteuerklasseList.FindByStandard(true).FirstOrDefault();
                if (oSteuerklasse != null)
                {
                    oArtikel.kSteuerklasse = oSteuerklasse.kSteuerklasse;
                }
            }

            // An empty bin text also drops any key left over from the picker.
            if (string.IsNullOrEmpty(this.tbVorgabePlatz.Text.Trim()))
            {
                this.kVorgabeplatz = 0;
            }
            // A typed name always overrides a key taken from the bin picker. The name is looked up
            // only within the current warehouse, and FirstOrEmpty gives key 0 when nothing
            // matches. It is looked up before anything is saved, so a name that is not found
            // stores nothing.
            if (!string.IsNullOrEmpty(this.tbVorgabePlatz.Text.Trim()))
            {
                int vp = cylatroWarenlagerplatzList.FindByName(this.tbVorgabePlatz.Text.Trim()).Where(
                    t => t.kWarenLager == GlobalWMS.Instance.cylatroWarenlager.kWarenLager).FirstOrEmpty().kWarenLagerPlatz;

                if (vp > 0)
                {
                    this.kVorgabeplatz = vp;
                }
                else
                {
                    ShowMessage(
                        "Vorgabeplatz im Warenlager nicht gefunden.",
                        MessageType.Error);

                    return;
                }
            }

            // The article is saved first, because the description, options and category rows below
            // all need its key.
            oArtikel.Save();

            var oArtikelbeschreibung = new jallaZabeschreibung();

            // Loads the name row for this article, the standard language and the fixed arguments 1
            // and 0. The keys are then set explicitly, so Save works whether or not a row was
            // found.
            oArtikelbeschreibung.fillFromDB(
              oArtikel.kArtikel,
              cylatroSpracheusedList.Standard.kSprache,
              1,
              0);

            oArtikelbeschreibung.cName = this.tbArtikelName.Text.Trim();
            oArtikelbeschreibung.kArtikel = oArtikel.kArtikel;
            oArtikelbeschreibung.kPlattform = 1;
            oArtikelbeschreibung.kSprache = cylatroSpracheusedList.Standard.kSprache;
            oArtikelbeschreibung.kShop = 0;
            oArtikelbeschreibung.Save();

            var oArtOptions = new cylatroWarenlagerartikeloptionen();

            // Looks for this article's options row in this warehouse. kArtikel still 0 after the
            // fill means none was found, so the keys are set for a new row.
            oArtOptions.fillFromDB(string.Format(
              "Select * from tWarenlagerArtikeloptionen where kArtikel = {0} AND kWarenlager = {1}",
              oArtikel.kArtikel,
              GlobalWMS.Instance.cylatroWarenlager.kWarenLager));

            if (oArtOptions.kArtikel == 0)
            {
                oArtOptions.kArtikel = oArtikel.kArtikel;
                oArtOptions.kWarenlager = GlobalWMS.Instance.cylatroWarenlager.kWarenLager;
            }

            // The bin key is written on every save, so an empty bin text stores 0 and removes an
            // earlier default bin.
            oArtOptions.kWarenLagerPlatz = kVorgabeplatz;

            // With the placeholder or no selection, area 0 is stored.
            int iBereichId = 0;
            if (cbLagerbereich.SelectedItem != null)
            {
                Int32.TryParse(((ComboBoxItem)this.cbLagerbereich.SelectedItem).Value, out iBereichId);
            }
            oArtOptions.kWMSLagerBereich = iBereichId;

            // FilledFromDB decides between update and insert, so an existing row is changed in
            // place instead of a second row being added.
            if (oArtOptions.FilledFromDB)
            {
                oArtOptions.updateInDB();
            }
            else
            {
                oArtOptions.insertInDB();
            }

            // If artikel is new create relation to new-article-category
            if (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kKategorieNeuerArtikel > 0 && oArtikel.kArtikel > 0
                   && this.nMode == 0)
            {
                // Loading the category first checks that it exists; a key of 0 after the fill
                // skips the link.
                var oKategorie = new cylatroKategorie();
                oKategorie.fillFromDB(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kKategorieNeuerArtikel);
                var oKategorieArtikel = new cylatroKategorieartikel();
                if (oKategorie.kKategorie > 0)
                {
                    oKategorieArtikel.kArtikel = oArtikel.kArtikel;
                    oKategorieArtikel.kKategorie = oKategorie.kKategorie;
                    oKategorieArtikel.Save();
                }
            }

            // Sends the notification with 2 after every save in both modes. On success, edit mode
            // sends the same call again and create mode adds one with 1.
            cyteVo.cyteVo.NotifyReceiver(oArtikel, 2, NotifyArguments.Update);


            // Success is judged by the key after Save: above 0 means the article was stored. The
            // message texts are format strings filled with the article number.
            if (this.nMode == 0)
            {
                if (oArtikel.kArtikel > 0)
                {
                    ShowMessage(
                        string.Format(GlobalWMS.Instance.getFehlertext(
                            203000144), oArtikel.cArtNr),
                        MessageType.Success);
                    cyteVo.cyteVo.NotifyReceiver(oArtikel, 1, NotifyArguments.Update);
                }
                else
                {
                    ShowMessage(
                        string.Format(GlobalWMS.Instance.getFehlertext(
                            203000145), oArtikel.cArtNr),
                        MessageType.Error);
                }
            }
            else
            {
                if (oArtikel.kArtikel > 0)
                {
                    ShowMessage(
                        string.Format(GlobalWMS.Instance.getFehlertext(
                            203000146), oArtikel.cArtNr),
                        MessageType.Success);
                    cyteVo.cyteVo.NotifyReceiver(oArtikel, 2, NotifyArguments.Update);
                }
                else
                {
                    ShowMessage(
                        string.Format(GlobalWMS.Instance.getFehlertext(
                            203000147), oArtikel.cArtNr),
                        MessageType.Error);
                }
            }

            // Runs on both the success and the error outcome, then closes the overlay.
            ONArtikelAnlegenClosed(null);

            HideOverlay(false);
        }

        /// <summary>
        /// Eventhandler - Mittels dem Dialog zur Auswahl eines Lagerplatzes soll
        /// der Platz gewählt werden
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void btPlatzWahl_Click(object sender, RoutedEventArgs e)
        {
            // The picker gets the article key (0 in create mode) and reports back through
            // cylatroLagerplatzClosed.
            var sLgIf = new cylatroLagerplatz(this.fr, this.kArtikel, cylatroLagerplatz.DialogOpenMode.Intern);
            sLgIf.cylatroLagerplatzClosed += this.oPickProblemLoesung_cylatroLagerPlatzClosed;

            ShowOverlay(sLgIf, true, 750);
        }

        /// <summary>
        /// Eventhandler - Wenn Platzauswahl beendet dann den ausgewählten Platz mit Schreiben
        /// </summary>
        /// <param Name="param"></param>
        private void oPickProblemLoesung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed param)
        {
            // A blank value leaves the previous bin text and key unchanged. Setting the text also
            // resets the area to the placeholder through tbVorgabePlatz_TextChanged.
            if (!string.IsNullOrWhiteSpace(param.Value))
            {
                this.tbVorgabePlatz.Text = param.Value;
                this.kVorgabeplatz = param.ValuePK;
            }
        }

        /// <summary>
        /// Eventhandler - Holt die nächste freie Artikelnummer aus dem Nummernkreis
        /// </summary>
        /// <param Name="sender"></param>
        /// <param Name="e"></param>
        private void cylatroButton_Click(object sender, RoutedEventArgs e)
        {
            // Asks spGetNextNummer for the next article number of the logged-in user's company.
            string sArtikelNr = DB.getScalar(string.Format(
                "EXEC [spGetNextNummer] @cName = 'Artikel', @kFirma = {0}, @nNoUpdate = 0",
                GlobalWMS.Instance.AngemeldeterBenutzer.Firma.kFirma));

            // An empty result or "1" counts as a failure and leaves the number box unchanged.
            if (sArtikelNr.Length == 0 || sArtikelNr == "1")
            {
                ShowMessage(
                    GlobalWMS.Instance.getFehlertext(
                        203000666
                    ), MessageType.Error);

                return;
            }

            this.tbArtikelNr.Text = sArtikelNr;
        }

        private void btLagerbereiche_Click(object sender, RoutedEventArgs e)
        {
            // Remembers the chosen area, ignoring the placeholder at index 0, so it can be
            // selected again after the list is rebuilt. If that area no longer exists, nothing is
            // selected.
            int iBereichId = 0;
            if (this.cbLagerbereich.SelectedIndex > 0)
            {
                Int32.TryParse(((ComboBoxItem)this.cbLagerbereich.SelectedItem).Value, out iBereichId);
            }
            var oController = new WarenLagerWMSLagerbereicheController();
            oController.ShowDialog(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
            // Clearing first avoids duplicate entries, because LoadLagerbereichComboBox only
            // appends.
            this.cbLagerbereich.Items.Clear();
            LoadLagerbereichComboBox();
            if (iBereichId > 0)
            {
                SetLagerbereichComboBox(iBereichId);
            }
        }

        private void cbLagerbereich_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Picking a real area clears the default bin, and together with
            // tbVorgabePlatz_TextChanged this keeps at most one of the two filled. Neither change
            // triggers the other again: empty text and index 0 both fail the checks.
            if (this.cbLagerbereich.SelectedIndex > 0)
                this.tbVorgabePlatz.Text = "";
        }

        private void tbVorgabePlatz_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing a bin resets the area to the placeholder, which saves as area 0.
            if (this.tbVorgabePlatz.Text.Length > 0)
                this.cbLagerbereich.SelectedIndex = 0;
        }
    }
}
