/*
 * Edits the goods-receipt options of one warehouse-options object. A SimpleObjectBinder pairs each
 * option with a private property of this control, and that property reads or writes a checkbox, a
 * radio button or a ComboBoxBindingHelper that maps combo box items to keys or enum values.
 * Assigning DataSource hands the object to the binder, enables the control and loads the receiving
 * places of the object's warehouse. The scanner and over-delivery radio buttons also write
 * straight into the binder's data source from their event handlers, and the scanner choice enables
 * or disables the two place combo boxes. The category button resolves a selection dialog and
 * services through an IoC resolver and stores the chosen key on the data source.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Types;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using melveFen.Forms.Einstellungen.Lager.Resources;
using melveFen.Properties;
using talteNor;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Lager
{
    [ToolboxItem(false)]
    public partial class WarenLagerWMSOptionenWareneingang : privaNix.cylatroUserControl
    {
        #region Fields

        /// <summary>
        /// Assigned in the constructor after InitializeComponent, because it needs oErrorProvider,
        /// which only exists once that call has run; the bindings themselves are registered in
        /// InitializeBindings.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroWarenlageroptionen> oBinder;

        /// <summary>
        /// Maps the selected place to its key, with no selection giving 0; the placeholder entry
        /// added in WarenLagerPlatzListBinding also has key 0, so a stored 0 has a matching item to
        /// show.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroWarenlagerplatz, int> oCmbWarenlagerPlatzEingangHelper
            = new ComboBoxBindingHelper<cylatroWarenlagerplatz, int>(item => item != null ? item.kWarenLagerPlatz : 0);

        /// <summary>
        /// Each enum helper casts the selected item's Value to the enum, and no selection yields
        /// the enum's default value, so an empty combo box reads back as that default instead of
        /// failing.
        /// </summary>
        private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.WePlatzSortierung> oCmbWePlatzSortierungHelper
            = new ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.WePlatzSortierung>(item => item == null ? default(cylatroWarenlageroptionenBase.WePlatzSortierung) : (cylatroWarenlageroptionenBase.WePlatzSortierung)item.Value);

        private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.Platzarten> oCbBesondereWePlaetzeHelper
            = new ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.Platzarten>(item => item == null ? default(cylatroWarenlageroptionenBase.Platzarten) : (cylatroWarenlageroptionenBase.Platzarten)item.Value);

        private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling> oCbFreierWeEKUnbekanntHandlingHelper
            = new ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling>(item => item == null ? default(cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling) : (cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling)item.Value);

        /// <summary>
        /// The list behind this helper is replaced in three places: at start-up, when
        /// cbIstKeineLiefNachfrage changes (full list) and when the combo box drops down (filtered
        /// list).
        /// </summary>
        private readonly ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.KeineLiefNachfrage> oCbLiefNachfrageHandlingHelper
            = new ComboBoxBindingHelper<EnumValue, cylatroWarenlageroptionenBase.KeineLiefNachfrage>(item => item == null ? default(cylatroWarenlageroptionenBase.KeineLiefNachfrage) : (cylatroWarenlageroptionenBase.KeineLiefNachfrage)item.Value);

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from designer serialization and the property grid so the designer never writes a
        /// value for it into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Browsable(false)]
        public cylatroWarenlageroptionen DataSource
        {
            get
            {
                return oBinder.DataSource;
            }

            set
            {
                // The binder gets the object first because WarenLagerPlatzListBinding reads the
                // stored place key back through oBinder.DataSource.
                oBinder.DataSource = value;
                if (value != null)
                {
                    Enabled = true;
                    // The place list is loaded only for a positive warehouse key; with 0 the combo
                    // box keeps whatever list it had.
                    if (value.kWarenLager > 0)
                    {
                        this.WarenLagerPlatzListBinding(value.kWarenLager);
                    }
                }
                else
                {
                    // A null object disables the whole control, and with it all child controls, so
                    // nothing can be edited without a data source.
                    Enabled = false;
                }
            }
        }

        /// <summary>
        /// Key of the selected receiving place, 0 for no selection or for the placeholder entry.
        /// </summary>
        private int kWarenLagerPlatzEingang
        {
            get
            {
                return oCmbWarenlagerPlatzEingangHelper.Value;
            }

            set
            {
                oCmbWarenlagerPlatzEingangHelper.Value = value;
            }
        }

        private cylatroWarenlageroptionenBase.WePlatzSortierung nWePlatzSortierung
        {
            get
            {
                return oCmbWePlatzSortierungHelper.Value;
            }

            set
            {
                oCmbWePlatzSortierungHelper.Value = value;
            }
        }    
        private int _kategorieNeuerArtikel;

        /// <summary>
        /// The setter stores the key and, for a positive key, shows the category name in the
        /// standard language in the read-only text box; for 0, or when no name exists in that
        /// language, only the key changes and the text box keeps its text.
        /// </summary>
        private int kKategorieNeuerArtikel
        {
            get
            {
                return _kategorieNeuerArtikel;
            }

            set
            {
                _kategorieNeuerArtikel = value;
                if (value > 0)
                {
                    var oKategorie = cylatroKategoriespracheList.FindByKategorie(value).FirstOrDefault(o => o.kSprache == cylatroSpracheusedList.Standard.kSprache);
                    if (oKategorie != null)
                    {
                        this.tbKategorie.Text = oKategorie.cName;
                    }
                }
            }
        }

        private bool istWeAufVorgabeplatz
        {
            get
            {
                return this.cbWEAufVorgabeplatz.Checked;
            }

            set
            {
                this.cbWEAufVorgabeplatz.Checked = value;
            }
        }

        /// <summary>
        /// Both buttons are set explicitly because clearing rbScannerImWe_Ja alone would leave
        /// neither button checked; setting false therefore checks "Nein".
        /// </summary>
        private bool IstUseScannerImWE
        {
            get
            {
                return rbScannerImWe_Ja.Checked;
            }

            set
            {
                rbScannerImWe_Ja.Checked = value;
                rbScannerImWe_Nein.Checked = !value;
            }
        }

        private bool IstWENeuenArtikelAnlegen
        {
            get
            {
                return cbWENeuenArtikelAnlegen.Checked;
            }

            set
            {
                cbWENeuenArtikelAnlegen.Checked = value;
            }
        }

        private bool IstWEOffeneBestellungsmengenZeigen
        {
            get
            {
                return cbWEOffeneBestellungsmengenZeigen.Checked;
            }

            set
            {
                cbWEOffeneBestellungsmengenZeigen.Checked = value;
            }
        }

        private bool IstAbgelaufenesMHDNichtEinbuchen
        {
            get
            {
                return cbAbgelaufenesMHDNichtEinbuchen.Checked;
            }

            set
            {
                cbAbgelaufenesMHDNichtEinbuchen.Checked = value;
            }
        }

        private bool IstWEMengeInArtField
        {
            get
            {
                return WEMengeInArtikelFeld.Checked;
            }

            set
            {
                WEMengeInArtikelFeld.Checked = value;
            }
        }

        private cylatroWarenlageroptionenBase.Platzarten nBesondereWEPlaetze
        {
            get
            {
                return oCbBesondereWePlaetzeHelper.Value;
            }

            set
            {
                oCbBesondereWePlaetzeHelper.Value = value;
            }
        }

        private cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling nFreierWeEKUnbekanntHandling
        {
            get
            {
                return oCbFreierWeEKUnbekanntHandlingHelper.Value;
            }

            set
            {
                oCbFreierWeEKUnbekanntHandlingHelper.Value = value;
            }
        }        

        private cylatroWarenlageroptionenBase.KeineLiefNachfrage nKeineLiefNachfrage
        {
            get
            {
                return oCbLiefNachfrageHandlingHelper.Value;
            }

            set
            {
                // The checkbox follows the value and is set before the combobox. Changing it fires
                // cbIstKeineLiefNachfrage_CheckedChanged, which reloads the list and enables or
                // disables the combobox.
                cbIstKeineLiefNachfrage.Checked = value == cylatroWarenlageroptionenBase.KeineLiefNachfrage.Immer;
                oCbLiefNachfrageHandlingHelper.Value = value;
            }
        }

        private bool istWEAusFremdenLaegern
        {
            get
            {
                return cbWEAusFremdenLaegern.Checked;
            }

            set
            {
                cbWEAusFremdenLaegern.Checked = value;
            }
        }

        private bool istFreierWeLieferantenArtikelAutoZuordnung
        {
            get
            {
                return cbLieferantenArtikelAutoZuordnung.Checked;
            }

            set
            {
                cbLieferantenArtikelAutoZuordnung.Checked = value;
            }
        }

        /// <summary>
        /// True whenever either of the other two buttons is checked. The setter only changes
        /// rbUeberlieferungNO; with true it just clears that button, and which of the other two
        /// gets checked is decided by IstUeberlieferungNachfragen.
        /// </summary>
        private bool IstUeberlieferung
        {
            get
            {
                return !rbUeberlieferungNO.Checked;
            }

            set
            {
                rbUeberlieferungNO.Checked = !value;
            }
        }

        /// <summary>
        /// The setter acts only while rbUeberlieferungNO is unchecked, so it relies on
        /// IstUeberlieferung having been applied first. Example: IstUeberlieferung true and this
        /// false checks OK; IstUeberlieferung false leaves NO checked and this setter changes
        /// nothing.
        /// </summary>
        private bool IstUeberlieferungNachfragen
        {
            get
            {
                return rbUeberlieferungQuestion.Checked;
            }

            set
            {
                if (IstUeberlieferung)
                {
                    if (value)
                    {
                        rbUeberlieferungQuestion.Checked = true;
                    }
                    else
                    {
                        rbUeberlieferungOK.Checked = true;
                    }
                }
            }
        }

        private bool IstWESortByAngelegt
        {
            get
            {
                return cbWESortByAngelegt.Checked;
            }

            set
            {
                cbWESortByAngelegt.Checked = value;
            }
        }

        private bool IstMHDChargeAnywhere
        {
            get
            {
                return cbMHDChargeAnywhere.Checked;
            }

            set
            {
                cbMHDChargeAnywhere.Checked = value;
            }
        }

        private bool IstReroutenAufVorgabeplatz
        {
            get
            {
                return cbRetourenAufVorgabeplatz.Checked;
            }

            set
            {
                cbRetourenAufVorgabeplatz.Checked = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the binder, the helpers and the event
        /// hookups all use controls it creates. Both place combo boxes start disabled and are
        /// enabled only once rbScannerImWe_Ja becomes checked.
        /// </summary>
        public WarenLagerWMSOptionenWareneingang()
        {
            InitializeComponent();

            oBinder = new SimpleObjectBinder<cylatroWarenlageroptionen>(this, this.oErrorProvider);
            this.cmbBesondereWePlaetze.Enabled = false;
            this.cmbWarenlagerPlatzEingang.Enabled = false;

            InitializeBindings();
            InitializeComboBoxes();
            // The handlers attached here write into oBinder.DataSource, so they expect a data
            // source to be assigned by the time a radio button changes.
            InitializeEvents();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Resolves the category dialog controller, the dialog window service and the category
        /// service, and shows the dialog for a single category. On OK it takes the first selected
        /// key, loads that category, stores its Pk on the data source and shows its standard name;
        /// the dialog is disposed by the using block in every case.
        /// </summary>
        private void HandleBtnKategorieClick(object sender, System.EventArgs e)
        {
            var resolver = new InstanceResolver();
            var dialog = resolver.GetInstance<IKategorienSelectorDialogController>();
            var dialogWindowService = resolver.GetInstance<IDialogWindowService>();
            var kategorieService = resolver.GetInstance<IKategoriedetailsService>();

            dialog.AllowMultiSelection = false;
            using (dialog)
            {
                if (dialogWindowService.ShowDialog(dialog) == dialog.OkCommand)
                {
                    var kategorieKey = dialog.SelectedKategorien.First();
                    var kategorie = kategorieService.GetKategorie(kategorieKey);
                    this.DataSource.kKategorieNeuerArtikel = kategorie.Pk;
                    this.tbKategorie.Text = kategorie.StandardName;
                }
            }
        }

        /// <summary>
        /// Each Bind pairs a property of the options object with the control-side property that
        /// mirrors it and passes the listed control. Some names differ between the two sides:
        /// istWEFremdeWarenlagerAnzeigen maps to istWEAusFremdenLaegern, nRetoureAufVorgabeplatz to
        /// IstReroutenAufVorgabeplatz, and istWESortArtikelByEinbuchdatum to IstWESortByAngelegt.
        /// </summary>
        private void InitializeBindings()
        {
            oBinder.Bind(() => this.DataSource.IstUseScannerImWE, () => IstUseScannerImWE, new[] { rbScannerImWe_Ja });
            oBinder.Bind(() => this.DataSource.IstWENeuenArtikelAnlegen, () => IstWENeuenArtikelAnlegen, new[] { cbWENeuenArtikelAnlegen });
            oBinder.Bind(() => this.DataSource.IstWEOffeneBestellungsmengenZeigen, () => IstWEOffeneBestellungsmengenZeigen, new[] { cbWEOffeneBestellungsmengenZeigen });
            oBinder.Bind(() => this.DataSource.IstAbgelaufenesMHDNichtEinbuchen, () => IstAbgelaufenesMHDNichtEinbuchen, new[] { cbAbgelaufenesMHDNichtEinbuchen });
            oBinder.Bind(() => this.DataSource.IstWEMengeInArtField, () => IstWEMengeInArtField, new[] { WEMengeInArtikelFeld });

            oBinder.Bind(() => this.DataSource.istWEFremdeWarenlagerAnzeigen, () => istWEAusFremdenLaegern, new[] { cbWEAusFremdenLaegern });
            oBinder.Bind(() => this.DataSource.istFreierWeLieferantenArtikelAutoZuordnung, () => istFreierWeLieferantenArtikelAutoZuordnung, new[] { cbLieferantenArtikelAutoZuordnung });            
            oBinder.Bind(() => this.DataSource.nBesondereWEPlaetze, () => nBesondereWEPlaetze, new[] { cmbBesondereWePlaetze });               
            oBinder.Bind(() => this.DataSource.nFreierWeEKUnbekanntHandling, () => nFreierWeEKUnbekanntHandling, new[] { cmbFreierWeEKUnbekanntHandling });
            oBinder.Bind(() => this.DataSource.nKeineLiefNachfrage, () => nKeineLiefNachfrage, new[] { cmbLiefNachfrage });            

            // Two options drive three radio buttons, and the setter for the second depends on the
            // first (see IstUeberlieferungNachfragen), so these two lines stay in this order.
            oBinder.Bind(() => this.DataSource.IstUeberlieferung, () => IstUeberlieferung, new[] { rbUeberlieferungNO });
            oBinder.Bind(() => this.DataSource.IstUeberlieferungNachfragen, () => IstUeberlieferungNachfragen, new[] { rbUeberlieferungOK });

            oBinder.Bind(() => this.DataSource.kWarenLagerPlatzEingang, () => kWarenLagerPlatzEingang, new[] { cmbWarenlagerPlatzEingang });
            oBinder.Bind(() => this.DataSource.kKategorieNeuerArtikel, () => kKategorieNeuerArtikel, new[] { tbKategorie });
            oBinder.Bind(() => this.DataSource.nWePlatzSortierung, () => nWePlatzSortierung, new[] { cmbWePlatzSortierung });
            oBinder.Bind(() => this.DataSource.nRetoureAufVorgabeplatz, () => IstReroutenAufVorgabeplatz, new[] { cbRetourenAufVorgabeplatz });
            oBinder.Bind(() => this.DataSource.istWeAufVorgabeplatz, () => istWeAufVorgabeplatz, new[] { cbWEAufVorgabeplatz });
            oBinder.Bind(() => this.DataSource.istWESortArtikelByEinbuchdatum, () => IstWESortByAngelegt, new[] { cbWESortByAngelegt });
            oBinder.Bind(() => this.DataSource.IstMHDChargeAnywhere, () => IstMHDChargeAnywhere, new[] { cbMHDChargeAnywhere });  
        }

        /// <summary>
        /// Each helper is attached to its combo box with a selector for the text to display. The
        /// enum lists are loaded only outside design mode; the place list is not loaded here but
        /// later, in WarenLagerPlatzListBinding, once a data source with a warehouse key arrives.
        /// </summary>
        private void InitializeComboBoxes()
        {
            oCmbWarenlagerPlatzEingangHelper.Bind(cmbWarenlagerPlatzEingang, () => oCmbWarenlagerPlatzEingangHelper.SelectedItem.cName);

            oCbBesondereWePlaetzeHelper.Bind(cmbBesondereWePlaetze, () => oCbBesondereWePlaetzeHelper.SelectedItem.DisplayName);
            oCbFreierWeEKUnbekanntHandlingHelper.Bind(cmbFreierWeEKUnbekanntHandling, () => oCbFreierWeEKUnbekanntHandlingHelper.SelectedItem.DisplayName);           
            oCbLiefNachfrageHandlingHelper.Bind(cmbLiefNachfrage, () => oCbLiefNachfrageHandlingHelper.SelectedItem.DisplayName);            

            if (!DesignMode)
            {
                // EnumReader returns the enum's values with display names from the resource
                // manager, and they are copied into a list for the helper.
                oCbBesondereWePlaetzeHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.Platzarten>(EinstellungenLagerResources.ResourceManager).ToArray().ToList();
                oCbFreierWeEKUnbekanntHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.FreierWeEKUnbekanntHandling>(EinstellungenLagerResources.ResourceManager).ToArray().ToList();                
                oCbLiefNachfrageHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(EinstellungenLagerResources.ResourceManager).ToArray().ToList();                
            }
            oCmbWePlatzSortierungHelper.Bind(cmbWePlatzSortierung, () => oCmbWePlatzSortierungHelper.SelectedItem.DisplayName);
            if (!DesignMode)
            {
                oCmbWePlatzSortierungHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.WePlatzSortierung>(EinstellungenLagerResources.ResourceManager).ToArray().ToList();
            }
        }

        /// <summary>
        /// The designer code already wires cbIstKeineLiefNachfrage, the DropDown of
        /// cmbLiefNachfrage and cbMHDChargeAnywhere; the radio buttons and the category button are
        /// wired here.
        /// </summary>
        private void InitializeEvents()
        {
            this.rbUeberlieferungNO.CheckedChanged += RadioButtonCheckedChanged;
            this.rbUeberlieferungQuestion.CheckedChanged += RadioButtonCheckedChanged;
            this.rbUeberlieferungOK.CheckedChanged += RadioButtonCheckedChanged;
            this.rbScannerImWe_Ja.CheckedChanged += UseScannerImWECheckedChanged;
            this.rbScannerImWe_Nein.CheckedChanged += UseScannerImWECheckedChanged;
            this.btKategorie.Click += HandleBtnKategorieClick;
        }

        /// <summary>
        /// Switching between the two buttons raises CheckedChanged on both of them. Example:
        /// choosing "Nein" first runs this handler for Ja unchecked, which disables both place
        /// combo boxes, and then for Nein checked, which sets the option to false. Choosing "Ja"
        /// sets the option to true and enables both combo boxes.
        /// </summary>
        private void UseScannerImWECheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == rbScannerImWe_Ja)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUseScannerImWE = true;                    
                    this.cmbBesondereWePlaetze.Enabled = true;
                    this.cmbWarenlagerPlatzEingang.Enabled = true;
                }
                else
                {
                    this.cmbBesondereWePlaetze.Enabled = false;
                    this.cmbWarenlagerPlatzEingang.Enabled = false;
                }
            }

            if (sender == this.rbScannerImWe_Nein)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUseScannerImWE = false;                    
                }
            }
            if (sender == this.rbScannerImWe_Nein)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUseScannerImWE = false;                    
                }
            }
        }

        /// <summary>
        /// Maps the three buttons onto two flags: NO gives (false, false), Question gives (true,
        /// true) and OK gives (true, false). The button being unchecked also raises the event but
        /// is ignored, so only the newly checked one writes.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, System.EventArgs e)
        {
            if (sender == rbUeberlieferungNO)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUeberlieferung = false;
                    this.oBinder.DataSource.IstUeberlieferungNachfragen = false;
                }
            }
            if (sender == rbUeberlieferungQuestion)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUeberlieferung = true;
                    this.oBinder.DataSource.IstUeberlieferungNachfragen = true;
                }
            }
            if (sender == rbUeberlieferungOK)
            {
                if (((RadioButton)sender).Checked)
                {
                    this.oBinder.DataSource.IstUeberlieferung = true;
                    this.oBinder.DataSource.IstUeberlieferungNachfragen = false;
                }
            }
        }

        /// <summary>
        /// Füllt die Combobox der Wareneingangsplätze für das angegebene Warenlager, ergänzt um einen Platzhalter-Eintrag.
        /// </summary>
        private void WarenLagerPlatzListBinding(int kwarenlager)
        {
            // The place list is read only outside design mode.
            if (!DesignMode)
            {
                cylatroWarenlagerplatzList oWarenlagerplatzList = new cylatroWarenlagerplatzList();
                oWarenlagerplatzList.FillWMS_WE_Plaetze_Lageroptionen(kwarenlager);

                // Placeholder with key 0, appended after the real places, so a stored key of 0
                // shows a named entry instead of an empty selection.
                cylatroWarenlagerplatz platz = new cylatroWarenlagerplatz();

                platz.kWarenLagerPlatz = 0;
                platz.cName = melveFen.Properties.Resources.WarenLagerWMS_WareneingangOptionen_Labels_DummyPlatzName;

                oWarenlagerplatzList.Add(platz);

                // The stored key is read before the list is replaced and then written back, so the
                // saved place is selected in the new list instead of whatever selection the
                // replacement leaves.
                int kWarenlagerPlatz = oBinder.DataSource.kWarenLagerPlatzEingang;
                oCmbWarenlagerPlatzEingangHelper.DataSource = oWarenlagerplatzList.ToList();
                this.kWarenLagerPlatzEingang = kWarenlagerPlatz;
            }
        }
        #endregion

        /// <summary>
        /// Reloads the full list first, which undoes the filtering done in
        /// cmbLiefNachfrage_DropDown. Checking the box selects the second entry and locks the combo
        /// box; clearing it selects the first entry and unlocks it. When this runs from the
        /// nKeineLiefNachfrage setter, that setter then sets the helper's value afterwards, which
        /// overrides the index chosen here.
        /// </summary>
        private void cbIstKeineLiefNachfrage_CheckedChanged(object sender, System.EventArgs e)
        {
            oCbLiefNachfrageHandlingHelper.DataSource = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(EinstellungenLagerResources.ResourceManager).ToArray().ToList();
            if (cbIstKeineLiefNachfrage.Checked)
            {
                cmbLiefNachfrage.SelectedIndex = 1;
                cmbLiefNachfrage.Enabled = false;
            }
            else
            {
                cmbLiefNachfrage.SelectedIndex = 0;
                cmbLiefNachfrage.Enabled = true;
            }
        }

        /// <summary>
        /// While the list is open it leaves out the entry whose Value is 1, so that entry cannot be
        /// picked by hand; the next change of cbIstKeineLiefNachfrage restores the full list.
        /// </summary>
        private void cmbLiefNachfrage_DropDown(object sender, EventArgs e)
        {
            oCbLiefNachfrageHandlingHelper.DataSource 
                = EnumReader.GetValues<cylatroWarenlageroptionenBase.KeineLiefNachfrage>(EinstellungenLagerResources.ResourceManager)
                            .ToArray().Where(o => o.Value != 1).ToList();            
        }

        private void nMHDChargeAlternativ_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
