/*
 * Provides the filter bar for open eBay orders: three drop-down lists and six search boxes whose
 * values are tied to an EbayTransactionFilter through an ObjectBinder. Assigning DataSource first
 * loads the filter's marketplace, user and checkout-state lists into the combos. It also resets
 * the time period when the filter has one, and only then hands the filter to the binder. The
 * refresh button and a search in any text box call Refresh on the attached filter. The clear
 * button calls ClearFilter and empties the search caches. Without a DataSource, these actions
 * leave the filter untouched.
 */
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms
{
    /// <summary>
    /// Kept out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class EbayOffeneBestellungenFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Wraps comboBoxCheckoutState so that the CheckoutState property reads and writes an enum
        /// value. The field is set in InitializeBinders, so that property cannot be used before the
        /// constructor has called it.
        /// </summary>
        private ComboBoxEnumBinder<CheckoutState>            _comboBoxEnumBinderCheckoutState;
        /// <summary>
        /// Holds the attached filter as its DataSource and links each filter member to one of the
        /// private properties of this control. Those links are listed in InitializeBindings.
        /// </summary>
        private ObjectBinder <EbayOffeneBestellungenFilterControl, EbayTransactionFilter> _ObjectBinder;

        /// <summary>
        /// Designer container; errorProvider is created with it, so it is disposed together with it
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonClear;
        private Button buttonRefresh;
        private ComboBox comboBoxMarktplaetze;
        private ComboBox comboBoxEbayUsers;
        private ComboBox comboBoxCheckoutState;
        private SearchTextBox searchTextBoxArtikelnummer;
        private SearchTextBox searchTextBoxAngebotstitel;
        private SearchTextBox searchTextBoxAngebotsnummer;
        private SearchTextBox searchTextBoxEbayNameKaeufer;
        private SearchTextBox searchTextBoxEbayVerwendungszweck;
        private SearchTextBox searchTextBoxEbayTransaktionsnummer;
        /// <summary>
        /// Given to the ObjectBinder in InitializeBinders, so it must already exist when that
        /// method runs.
        /// </summary>
        private ErrorProvider errorProvider;
        private FlowLayoutPanel flowLayoutPanel1;

        #region Ctor

        /// <summary>
        /// Construction order matters: the binders need errorProvider and comboBoxCheckoutState
        /// from InitializeComponent, and the bindings need _ObjectBinder, so these four calls
        /// cannot be reordered.
        /// </summary>
        public EbayOffeneBestellungenFilterControl()
        {
            this.InitializeComponent();
            this.InitializeBinders();
            this.InitializeBindings();
            // Runs after InitializeComponent, so the resource texts replace the literal CueText
            // values written by the designer.
            this.InitializeLocalizations();
        }

        #endregion

        #region Registrazioni

        /// <summary>
        /// Each call pairs a filter member with a control property and its control. The binder is
        /// given errorProvider, so it can flag a control against its own binding.
        /// </summary>
        private void InitializeBindings()
        {
            // Marketplace and user bind through the ForBinding members of the filter, not through
            // the plain ones.
            _ObjectBinder.Bind(filter => filter.EbayMarktplatzForBinding, control => control.EbayMarktplatz, comboBoxMarktplaetze);
            _ObjectBinder.Bind(filter => filter.EbayUserForBinding, control => control.EbayUser, comboBoxEbayUsers);
            // The control-side lambdas name private properties of this class, which compiles only
            // because the calls are made inside it. Renaming one of those properties means
            // changing the matching line here.
            _ObjectBinder.Bind(filter => filter.Artikelnummer, control => control.Artikelnummer, searchTextBoxArtikelnummer);
            _ObjectBinder.Bind(filter => filter.Angebotstitel, control => control.Angebotstitel, searchTextBoxAngebotstitel);
            // The control side here is the enum-typed CheckoutState property, so this binding
            // reads the combo through _comboBoxEnumBinderCheckoutState and not through the combo's
            // SelectedItem.
            _ObjectBinder.Bind(filter => filter.CheckoutState, control => control.CheckoutState, comboBoxCheckoutState);
            _ObjectBinder.Bind(filter => filter.Angebotsnummer, control => control.Angebotsnummer, searchTextBoxAngebotsnummer);
            _ObjectBinder.Bind(filter => filter.EbayNameKaeufer, control => control.EbayNameKaeufer, searchTextBoxEbayNameKaeufer);
            _ObjectBinder.Bind(filter => filter.EbayVerwendungszweck, control => control.EbayVerwendungszweck, searchTextBoxEbayVerwendungszweck);
            _ObjectBinder.Bind(filter => filter.EbayTransaktionsnummer, control => control.EbayTransaktionsnummer, searchTextBoxEbayTransaktionsnummer);
        }

        /// <summary>
        /// InitializeBindings depends on _ObjectBinder, so this must run first.
        /// </summary>
        private void InitializeBinders()
        {
            // The control instance passed in is this object, which is the same one errorProvider
            // uses as its ContainerControl.
            this._ObjectBinder = new ObjectBinder<EbayOffeneBestellungenFilterControl, EbayTransactionFilter>(this, errorProvider);
            // Only the combo is wrapped here. Its item list arrives later through CheckoutStates
            // when a filter is assigned.
            this._comboBoxEnumBinderCheckoutState = new ComboBoxEnumBinder<CheckoutState>(comboBoxCheckoutState);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from designer serialization, so the designer does not write a filter value into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayTransactionFilter DataSource
        {
            // Reads back from the binder, so it returns whatever InitializeFilter passed on,
            // including null.
            get => this._ObjectBinder.DataSource;
            // The combo lists and the time period are prepared before the binder receives the
            // filter, so bound selections land on items that already exist in each combo.
            set => this._ObjectBinder.DataSource = InitializeFilter(value);

        }

        /// <summary>
        /// Copies the filter's option lists into the three combo boxes. A null filter sets them to
        /// null, which empties the combos, and the null is passed on to the binder.
        /// </summary>
        private EbayTransactionFilter InitializeFilter(EbayTransactionFilter value)
        {
            EbayMarktplaetze = value?.EbayMarktplaetze;
            EbayUsers        = value?.EbayUsers;
            CheckoutStates   = value?.CheckoutStates;
            // Only time-period filters are touched here; the period is reset to its default each
            // time a filter is attached.
            if(value is EbayZeitraumFilterBase filter)
                filter.TimePeriod = default(AmazonZeitraum);
            // The same instance is returned, so the reset time period is visible to the caller
            // that assigned the filter.
            return value;
        }

        /// <summary>
        /// The setter accepts any list, or null. The getter casts the combo's object-typed
        /// DataSource back to IEnumerable.
        /// </summary>
        private IEnumerable EbayMarktplaetze
        {
            get => (IEnumerable)this.comboBoxMarktplaetze.DataSource;
            set => this.comboBoxMarktplaetze.DataSource = value;
        }

        private IEnumerable EbayUsers
        {
            get => (IEnumerable)this.comboBoxEbayUsers.DataSource;
            set => this.comboBoxEbayUsers.DataSource = value;
        }

        /// <summary>
        /// Typed as object because the combo holds whatever items the filter's EbayMarktplaetze
        /// supplies.
        /// </summary>
        private object EbayMarktplatz
        {
            get => this.comboBoxMarktplaetze.SelectedItem;
            set => this.comboBoxMarktplaetze.SelectedItem = value;
        }

        /// <summary>
        /// Works like EbayMarktplatz, but for the user combo; the selected item is one of the
        /// objects from the filter's EbayUsers list.
        /// </summary>
        private object EbayUser
        {
            get => this.comboBoxEbayUsers.SelectedItem;
            set => this.comboBoxEbayUsers.SelectedItem = value;
        }

        /// <summary>
        /// This and the next five properties expose the Text of one search box each. They form the
        /// control side of the text bindings.
        /// </summary>
        private string Artikelnummer
        {
            get => this.searchTextBoxArtikelnummer.Text;
            set => this.searchTextBoxArtikelnummer.Text = value;
        }

        private string Angebotstitel
        {
            get => this.searchTextBoxAngebotstitel.Text;
            set => this.searchTextBoxAngebotstitel.Text = value;
        }

        private string Angebotsnummer
        {
            get => this.searchTextBoxAngebotsnummer.Text;
            set => this.searchTextBoxAngebotsnummer.Text = value;
        }

        private string EbayNameKaeufer
        {
            get => this.searchTextBoxEbayNameKaeufer.Text;
            set => this.searchTextBoxEbayNameKaeufer.Text = value;
        }

        private string EbayVerwendungszweck
        {
            get => this.searchTextBoxEbayVerwendungszweck.Text;
            set => this.searchTextBoxEbayVerwendungszweck.Text = value;
        }

        private string EbayTransaktionsnummer
        {
            get => this.searchTextBoxEbayTransaktionsnummer.Text;
            set => this.searchTextBoxEbayTransaktionsnummer.Text = value;
        }

        /// <summary>
        /// Reads and writes go through the enum binder rather than SelectedItem, so the value stays
        /// typed as CheckoutState.
        /// </summary>
        private CheckoutState CheckoutState
        {
            get => _comboBoxEnumBinderCheckoutState.Value;
            set => _comboBoxEnumBinderCheckoutState.Value = value;
        }

        /// <summary>
        /// Supplies the items that the enum binder selects from. InitializeFilter sets it before
        /// the filter reaches the ObjectBinder.
        /// </summary>
        private IEnumerable CheckoutStates
        {
            get => (IEnumerable)this.comboBoxCheckoutState.DataSource;
            set => this.comboBoxCheckoutState.DataSource = value;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Does nothing to the filter when no DataSource is attached. The search caches of all six
        /// text boxes are still cleared, so none keeps its last search.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // ClearFilter is left to the filter itself; this control does not reset its own boxes
            // or combos here.
            this.DataSource?.ClearFilter();
            this.searchTextBoxAngebotsnummer.ClearSearchCache();
            this.searchTextBoxAngebotstitel.ClearSearchCache();
            this.searchTextBoxArtikelnummer.ClearSearchCache();
            this.searchTextBoxEbayNameKaeufer.ClearSearchCache();
            this.searchTextBoxEbayVerwendungszweck.ClearSearchCache();
            this.searchTextBoxEbayTransaktionsnummer.ClearSearchCache(); 
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // With no filter attached, clicking refresh has no effect.
            this.DataSource?.Refresh();
        }

        /// <summary>
        /// Shared handler for all six search boxes. Any search refreshes the whole filter rather
        /// than a single field.
        /// </summary>
        private void stbGeneric_Search(object sender, SearchEventArgs e)
        {
            // The SearchEventArgs are not read, so it makes no difference which box raised the
            // search or what it contains.
            this.DataSource?.Refresh();
        }

        #endregion

        #region Sprachabhängige Initialisierung

        /// <summary>
        /// Public so the cue texts can be applied again later, for instance after a language
        /// change. Several of these resource keys are shared with other filter controls.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.searchTextBoxArtikelnummer.CueText            = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Artikelnummer;
            this.searchTextBoxAngebotstitel.CueText            = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel;
            this.searchTextBoxAngebotsnummer.CueText           = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotsnummer;
            this.searchTextBoxEbayNameKaeufer.CueText          = MarktplatzEbayResources.EbayPreisvorschlagsListeFilterControl_SearchTextBox_Ebay_Name_Kaeufer;
            this.searchTextBoxEbayVerwendungszweck.CueText     = MarktplatzEbayResources.EbayBestellungsListeGeschlossenFilterControl_SearchTextBox_Verwendungszweck;
            this.searchTextBoxEbayTransaktionsnummer.CueText   = MarktplatzEbayResources.EbayBestellungsListeGeschlossenFilterControl_SearchTextBox_Transaktionsnummer;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose passes true; the designer container, and through it
            // errorProvider, is released only then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control is cleaned up in both
            // cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a six-column table. Row 0 holds the three combos in columns 0 to 2 and the button
        /// panel in column 3. Row 1 holds the six search boxes in columns 0 to 5, with
        /// Angebotstitel before Artikelnummer. The third row takes the remaining height. Every
        /// search box's Search event goes to stbGeneric_Search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayOffeneBestellungenFilterControl));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.buttonRefresh = new Button();
            this.buttonClear = new Button();
            this.comboBoxMarktplaetze = new ComboBox();
            this.comboBoxEbayUsers = new ComboBox();
            this.comboBoxCheckoutState = new ComboBox();
            this.searchTextBoxArtikelnummer = new SearchTextBox();
            this.searchTextBoxAngebotstitel = new SearchTextBox();
            this.searchTextBoxAngebotsnummer = new SearchTextBox();
            this.searchTextBoxEbayNameKaeufer = new SearchTextBox();
            this.searchTextBoxEbayVerwendungszweck = new SearchTextBox();
            this.searchTextBoxEbayTransaktionsnummer = new SearchTextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMarktplaetze, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEbayUsers, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCheckoutState, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxArtikelnummer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxAngebotstitel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxAngebotsnummer, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxEbayNameKaeufer, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxEbayVerwendungszweck, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.searchTextBoxEbayTransaktionsnummer, 5, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(1283, 79);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.buttonRefresh);
            this.flowLayoutPanel1.Controls.Add(this.buttonClear);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(558, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(186, 27);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = SystemColors.Control;
            this.buttonRefresh.Image = melveFen.Properties.Resources.refresh;
            this.buttonRefresh.Location = new Point(3, 3);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(20, 21);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.TextAlign = ContentAlignment.MiddleRight;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.BackColor = SystemColors.Control;
            this.buttonClear.Image = (Image)(resources.GetObject("buttonClear.Image"));
            this.buttonClear.Location = new Point(29, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new Size(20, 21);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.TextAlign = ContentAlignment.MiddleRight;
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // comboBoxMarktplaetze
            // 
            this.comboBoxMarktplaetze.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMarktplaetze.FormattingEnabled = true;
            this.comboBoxMarktplaetze.Location = new Point(3, 3);
            this.comboBoxMarktplaetze.Name = "comboBoxMarktplaetze";
            this.comboBoxMarktplaetze.Size = new Size(180, 21);
            this.comboBoxMarktplaetze.TabIndex = 0;
            // 
            // comboBoxEbayUsers
            // 
            this.comboBoxEbayUsers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEbayUsers.FormattingEnabled = true;
            this.comboBoxEbayUsers.Location = new Point(189, 3);
            this.comboBoxEbayUsers.Name = "comboBoxEbayUsers";
            this.comboBoxEbayUsers.Size = new Size(180, 21);
            this.comboBoxEbayUsers.TabIndex = 1;
            // 
            // comboBoxCheckoutState
            // 
            this.comboBoxCheckoutState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCheckoutState.FormattingEnabled = true;
            this.comboBoxCheckoutState.Location = new Point(375, 3);
            this.comboBoxCheckoutState.Name = "comboBoxCheckoutState";
            this.comboBoxCheckoutState.Size = new Size(180, 21);
            this.comboBoxCheckoutState.TabIndex = 2;
            // 
            // searchTextBoxArtikelnummer
            // 
            this.searchTextBoxArtikelnummer.CueText = "Artikelnummer";
            this.searchTextBoxArtikelnummer.Location = new Point(189, 30);
            this.searchTextBoxArtikelnummer.Name = "searchTextBoxArtikelnummer";
            this.searchTextBoxArtikelnummer.Size = new Size(180, 20);
            this.searchTextBoxArtikelnummer.TabIndex = 5;
            this.searchTextBoxArtikelnummer.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // searchTextBoxAngebotstitel
            // 
            this.searchTextBoxAngebotstitel.CueText = "Angebotstitel";
            this.searchTextBoxAngebotstitel.Location = new Point(3, 30);
            this.searchTextBoxAngebotstitel.Name = "searchTextBoxAngebotstitel";
            this.searchTextBoxAngebotstitel.Size = new Size(180, 20);
            this.searchTextBoxAngebotstitel.TabIndex = 4;
            this.searchTextBoxAngebotstitel.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // searchTextBoxAngebotsnummer
            // 
            this.searchTextBoxAngebotsnummer.CueText = "Angebotsnummer";
            this.searchTextBoxAngebotsnummer.Location = new Point(375, 30);
            this.searchTextBoxAngebotsnummer.Name = "searchTextBoxAngebotsnummer";
            this.searchTextBoxAngebotsnummer.Size = new Size(180, 20);
            this.searchTextBoxAngebotsnummer.TabIndex = 6;
            this.searchTextBoxAngebotsnummer.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // searchTextBoxEbayNameKaeufer
            // 
            this.searchTextBoxEbayNameKaeufer.CueText = "eBay-Name (Käufer)";
            this.searchTextBoxEbayNameKaeufer.Location = new Point(561, 30);
            this.searchTextBoxEbayNameKaeufer.Name = "searchTextBoxEbayNameKaeufer";
            this.searchTextBoxEbayNameKaeufer.Size = new Size(180, 20);
            this.searchTextBoxEbayNameKaeufer.TabIndex = 7;
            this.searchTextBoxEbayNameKaeufer.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // searchTextBoxEbayVerwendungszweck
            // 
            this.searchTextBoxEbayVerwendungszweck.CueText = "Verwendungszweck";
            this.searchTextBoxEbayVerwendungszweck.Location = new Point(747, 30);
            this.searchTextBoxEbayVerwendungszweck.Name = "searchTextBoxEbayVerwendungszweck";
            this.searchTextBoxEbayVerwendungszweck.Size = new Size(180, 20);
            this.searchTextBoxEbayVerwendungszweck.TabIndex = 8;
            this.searchTextBoxEbayVerwendungszweck.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // searchTextBoxEbayTransaktionsnummer
            // 
            this.searchTextBoxEbayTransaktionsnummer.CueText = "Transaktionsnummer";
            this.searchTextBoxEbayTransaktionsnummer.Location = new Point(933, 30);
            this.searchTextBoxEbayTransaktionsnummer.Name = "searchTextBoxEbayTransaktionsnummer";
            this.searchTextBoxEbayTransaktionsnummer.Size = new Size(180, 20);
            this.searchTextBoxEbayTransaktionsnummer.TabIndex = 9;
            this.searchTextBoxEbayTransaktionsnummer.Search += new EventHandler<SearchEventArgs>(this.stbGeneric_Search);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // EbayOffeneBestellungenFilterControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayOffeneBestellungenFilterControl";
            this.Size = new Size(1283, 79);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
