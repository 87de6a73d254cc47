/*
 * A WinForms filter bar for Amazon settlement data, kept in two-way sync with an
 * AmazonAbrechnungsdatenFilter through an ObjectBinder. It shows combo boxes for marketplace, user
 * and order type, search boxes for order number and SKU, a period picker, and refresh and clear
 * buttons. Assigning DataSource fills the combo lists from the filter before handing the filter to
 * the binder. The buttons and search events do no filtering themselves; they call Refresh or
 * ClearFilter on the assigned filter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbrechnungsdaten.Forms
{
    /// <summary>
    /// Represents the filter control for Amazon settlement data in the marketplace management module.
    /// </summary>
    [ToolboxItem(false)]
    public class AmazonAbrechnungsdatenFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Backing fields 
        /// </summary>
        private ComboBoxEnumBinder<BestellTyp> _comboBoxEnumBinderBestellTyp;
        /// <summary>
        /// Pairs each filter property with one of the private properties below and is given
        /// errorProvider. Created in InitializeBinders, so it is null before that call.
        /// </summary>
        private ObjectBinder<AmazonAbrechnungsdatenFilterControl, AmazonAbrechnungsdatenFilter> _ObjectBinder;

        private IContainer? components;
        private ComboBox cbAmazonMarktplatz;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cbAmazonUser;
        private SearchTextBox sbSku;
        private Button buttonRefresh;
        private Button buttonClear;
        private ComboBox cbBestelltyp;
        private ErrorProvider errorProvider;
        private SearchTextBox sbBestellnummer;
        private AmazonZeitraumPicker amazonZeitraumPicker;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AmazonAbrechnungsdatenFilterControl"/> class.
        /// </summary>
        public AmazonAbrechnungsdatenFilterControl()
        {
            // Must run first, because the binders wrap cbBestelltyp and errorProvider, which exist
            // only after this call.
            InitializeComponent();
            InitializeBinders();
            // Needs _ObjectBinder, so it must follow InitializeBinders.
            InitializeBindings();
            InitializeLocalizations();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the data source for the filter
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAbrechnungsdatenFilter? DataSource
        {
            get => _ObjectBinder.DataSource;
            set
            {
                // The lists are assigned before the binder receives the filter. That way, when the
                // filter's selected marketplace, user and order type reach the combo boxes, the
                // matching items are already present. A null value clears all three lists.
                BestellTypen = value?.Bestelltypen;
                AmazonMarktplaetze = value?.AmazonMarktplaetze;
                AmazonUsers = value?.AmazonUsers;
                _ObjectBinder.DataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the available Amazon marketplaces for selection.
        /// </summary>
        private IEnumerable? AmazonMarktplaetze
        {
            get => (IEnumerable?)this.cbAmazonMarktplatz.DataSource;
            set => this.cbAmazonMarktplatz.DataSource = value;
        }
        
        /// <summary>
        /// Gets or sets the list of available Amazon users for selection.
        /// </summary>
        private IEnumerable? AmazonUsers
        {
            get => (IEnumerable?)this.cbAmazonUser.DataSource;
            set => this.cbAmazonUser.DataSource = value;
        }

        /// <summary>
        /// Gets or sets the list of available order types for selection.
        /// </summary>
        private IEnumerable? BestellTypen
        {
            get => (IEnumerable?)this.cbBestelltyp.DataSource;
            set => this.cbBestelltyp.DataSource = value;
        }

        /// <summary>
        /// Gets or sets the selected Amazon user for filtering.
        /// </summary>
        private object? AmazonUser
        {
            get => this.cbAmazonUser.SelectedItem;
            set => this.cbAmazonUser.SelectedItem = value;
        }

        /// <summary>
        /// Gets or sets the selected Amazon marketplace for filtering.
        /// </summary>
        private object? AmazonMarktplatz
        {
            get => this.cbAmazonMarktplatz.SelectedItem;
            set => this.cbAmazonMarktplatz.SelectedItem = value;
        }

        /// <summary>
        /// Gets or sets the selected order type for filtering.
        /// </summary>
        private BestellTyp Bestelltyp
        {
            // Goes through the enum binder wrapping cbBestelltyp, so the value is typed as
            // BestellTyp rather than a raw SelectedItem.
            get => _comboBoxEnumBinderBestellTyp.Value;
            set => _comboBoxEnumBinderBestellTyp.Value = value;
        }

        /// <summary>
        /// Gets or sets the selected time period for filtering.
        /// </summary>
        private AmazonZeitraum AmazonZeitraum
        {
            get => amazonZeitraumPicker.Value;
            set => amazonZeitraumPicker.Value = value;
        }

        /// <summary>
        /// Gets or sets the SKU for filtering.
        /// </summary>
        private string Sku
        {
            get => sbSku.Text;
            set => sbSku.Text = value;
        }


        /// <summary>
        /// Gets or sets the order number for filtering.
        /// </summary>
        private string Bestellnummer
        {
            get => sbBestellnummer.Text;
            set => sbBestellnummer.Text = value;
        }
        #endregion

        #region Methods
        private void InitializeBindings()
        {
            // Each call links a filter property, the control-side property that mirrors it, and
            // the control whose edits trigger the sync. Marketplace and user bind to the filter's
            // ForBinding members, not to plain properties.
            _ObjectBinder.Bind(filter => filter.Bestellnummer, control => control.Bestellnummer, sbBestellnummer);
            _ObjectBinder.Bind(filter => filter.Sku, control => control.Sku, sbSku);
            _ObjectBinder.Bind(filter => filter.AmazonMarktplatzForBinding, control => control.AmazonMarktplatz, cbAmazonMarktplatz);
            _ObjectBinder.Bind(filter => filter.AmazonUserForBinding, control => control.AmazonUser, cbAmazonUser);
            _ObjectBinder.Bind(filter => filter.Bestelltyp, control => control.Bestelltyp, cbBestelltyp);
            _ObjectBinder.Bind(filter => filter.AmazonZeitraum, control => control.AmazonZeitraum, amazonZeitraumPicker);
        }

        private void InitializeBinders()
        {
            _ObjectBinder = new ObjectBinder<AmazonAbrechnungsdatenFilterControl, AmazonAbrechnungsdatenFilter>(this, errorProvider);
            _comboBoxEnumBinderBestellTyp = new ComboBoxEnumBinder<BestellTyp>(cbBestelltyp);
        }

        #endregion

        #region Event Handlers

        private void buttonClear_Click(object? sender, EventArgs e)
        {
            // The reset goes through the filter, and the binding carries the cleared values back
            // to the controls. The search boxes' own caches are reset separately. With no
            // DataSource, only the caches are cleared.
            DataSource?.ClearFilter();
            sbSku.ClearSearchCache();
            sbBestellnummer.ClearSearchCache();
        }

        private void buttonRefresh_Click(object? sender, EventArgs e)
        {
            // Does nothing while no filter is assigned.
            DataSource?.Refresh();
        }

        /// <summary>
        /// Handles the search event for the search text boxes by refreshing the data source.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void stbGeneric_Search(object? sender, SearchEventArgs e)
        {
            // Shared by both search boxes, whose Search events are wired to it in
            // InitializeComponent.
            DataSource?.Refresh();
        }
        #endregion

        #region Localization
        /// <summary>
        /// Initialisiert die Lokalisierung der Steuerung.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Replaces the fixed cue texts set in InitializeComponent with resource strings, so
            // this must run after it.
            sbSku.CueText = MarktplatzAmazonResources.SearchTextBox_ASIN_ISBN_ArtNr_EAN_Name;
            sbBestellnummer.CueText = MarktplatzAmazonResources.SearchTextBox_Bestellnummer;
        }
        #endregion    

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, which was created with that container, so disposing
            // here also releases it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a seven-column grid. Row 0 holds the marketplace, user and order-type combos,
        /// then refresh and clear. Row 1 holds the order-number and SKU search boxes. The period
        /// picker sits in column 6 and spans three rows. Column 5 holds the clear button and is the
        /// only percent column, so it absorbs extra width and keeps the picker at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AmazonAbrechnungsdatenFilterControl));
            cbAmazonMarktplatz = new ComboBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            cbAmazonUser = new ComboBox();
            buttonRefresh = new Button();
            buttonClear = new Button();
            cbBestelltyp = new ComboBox();
            sbSku = new SearchTextBox();
            sbBestellnummer = new SearchTextBox();
            amazonZeitraumPicker = new AmazonZeitraumPicker();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // cbAmazonMarktplatz
            // 
            cbAmazonMarktplatz.Dock = DockStyle.Fill;
            cbAmazonMarktplatz.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAmazonMarktplatz.FormattingEnabled = true;
            cbAmazonMarktplatz.Location = new Point(3, 3);
            cbAmazonMarktplatz.Name = "cbAmazonMarktplatz";
            cbAmazonMarktplatz.Size = new Size(200, 21);
            cbAmazonMarktplatz.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(cbAmazonMarktplatz, 0, 0);
            tableLayoutPanel1.Controls.Add(cbAmazonUser, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonRefresh, 4, 0);
            tableLayoutPanel1.Controls.Add(buttonClear, 5, 0);
            tableLayoutPanel1.Controls.Add(cbBestelltyp, 2, 0);
            tableLayoutPanel1.Controls.Add(sbSku, 1, 1);
            tableLayoutPanel1.Controls.Add(sbBestellnummer, 0, 1);
            tableLayoutPanel1.Controls.Add(amazonZeitraumPicker, 6, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 16f));
            tableLayoutPanel1.Size = new Size(912, 79);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // cbAmazonUser
            // 
            cbAmazonUser.Dock = DockStyle.Fill;
            cbAmazonUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAmazonUser.FormattingEnabled = true;
            cbAmazonUser.Location = new Point(209, 3);
            cbAmazonUser.Name = "cbAmazonUser";
            cbAmazonUser.Size = new Size(200, 21);
            cbAmazonUser.TabIndex = 1;
            // 
            // buttonRefresh
            // 
            buttonRefresh.BackColor = SystemColors.Control;
            buttonRefresh.Image = melveFen.Properties.Resources.refresh;
            buttonRefresh.Location = new Point(621, 3);
            buttonRefresh.Name = "buttonRefresh";
            buttonRefresh.Size = new Size(20, 21);
            buttonRefresh.TabIndex = 3;
            buttonRefresh.TextAlign = ContentAlignment.MiddleRight;
            buttonRefresh.UseVisualStyleBackColor = true;
            buttonRefresh.Click += buttonRefresh_Click;
            // 
            // buttonClear
            // 
            buttonClear.BackColor = SystemColors.Control;
            buttonClear.Image = (Image?)resources.GetObject("buttonClear.Image");
            buttonClear.Location = new Point(647, 3);
            buttonClear.Name = "buttonClear";
            buttonClear.Size = new Size(20, 21);
            buttonClear.TabIndex = 3;
            buttonClear.TextAlign = ContentAlignment.MiddleRight;
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += buttonClear_Click;
            // 
            // cbBestelltyp
            // 
            cbBestelltyp.Dock = DockStyle.Fill;
            cbBestelltyp.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBestelltyp.FormattingEnabled = true;
            cbBestelltyp.Location = new Point(415, 3);
            cbBestelltyp.Name = "cbBestelltyp";
            cbBestelltyp.Size = new Size(200, 21);
            cbBestelltyp.TabIndex = 2;
            // 
            // sbSku
            // 
            sbSku.CueText = "ASIN/ISBN/ArtNr/EAN/Name";
            sbSku.Dock = DockStyle.Fill;
            sbSku.Location = new Point(209, 30);
            sbSku.Name = "sbSku";
            sbSku.Size = new Size(200, 20);
            sbSku.TabIndex = 4;
            sbSku.Search += stbGeneric_Search;
            // 
            // sbBestellnummer
            // 
            sbBestellnummer.CueText = "Bestellnummer";
            sbBestellnummer.Dock = DockStyle.Fill;
            sbBestellnummer.Location = new Point(3, 30);
            sbBestellnummer.Name = "sbBestellnummer";
            sbBestellnummer.Size = new Size(200, 20);
            sbBestellnummer.TabIndex = 5;
            sbBestellnummer.Search += stbGeneric_Search;
            // 
            // amazonZeitraumPicker
            // 
            amazonZeitraumPicker.Dock = DockStyle.Fill;
            amazonZeitraumPicker.Location = new Point(788, 4);
            amazonZeitraumPicker.Margin = new Padding(4);
            amazonZeitraumPicker.Modus = default(AmazonZeitraum.ZeitraumModus);
            amazonZeitraumPicker.Name = "amazonZeitraumPicker";
            tableLayoutPanel1.SetRowSpan(amazonZeitraumPicker, 3);
            amazonZeitraumPicker.Size = new Size(120, 71);
            amazonZeitraumPicker.TabIndex = 3;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // AmazonAbrechnungsdatenFilterControl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(2);
            Name = "AmazonAbrechnungsdatenFilterControl";
            Size = new Size(912, 79);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
