/*
 * Edits an AbonnementFilter for the subscription list. The ObjectBinder pairs each filter property
 * with a private property here that wraps one control. Assigning DataSource hands the filter to
 * the binder and fills the company and payment-method boxes from the filter's own lists. The
 * refresh button and the three search boxes call Refresh on the filter, and the clear button calls
 * ClearFilter; none of these handlers changes a control itself.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Forms {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using talteNor.Binding;
    using privaNix;
    using prireTec.BusinessLayer;
    using prireTec.BusinessLayer.Verkaufsverwaltung;
    using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;

    /// <summary>
    /// Filter bar for the subscription list; every input is bound to an AbonnementFilter through
    /// the ObjectBinder.
    /// </summary>
    [ToolboxItem(false)]
    public class FilterControl : cylatroUserControl
    {
        /// <summary>
        /// Created once in the constructor and used for the whole life of the control.
        /// </summary>
        private readonly ObjectBinder<FilterControl, AbonnementFilter> binder;

        /// <summary>
        /// Owns errorProvider and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ComboBox cbFirma;
        private ErrorProvider errorProvider;
        private VerkaufZeitraumPicker zeitraumPicker;
        private TableLayoutPanel tableLayoutPanel;
        private Button btnClearFilter;
        private ComboBox cbZahlungsart;
        private CustomizableSearchTextBox txtVorgangSuche;
        private CustomizableSearchTextBox txtKundeSuche;
        private CustomizableSearchTextBox txtPositionSuche;
        private Button btnRefresh;
        private FlowLayoutPanel flowLayoutPanelButtons;

        public FilterControl() {
            InitializeComponent();
            // The binder reports validation messages through errorProvider, so it is created after
            // InitializeComponent.
            this.binder = new ObjectBinder<FilterControl, AbonnementFilter>(this, this.errorProvider);
            // Bindings and search fields are set up only outside the designer.
            if (!base.DesignMode) {
                this.SetupBinding();
                // These assignments replace the null SearchFields that InitializeComponent gives
                // the three boxes.
                this.txtVorgangSuche.SearchFields = VorgangSuchfeld.Abonnementsliste;
                this.txtKundeSuche.SearchFields = KundeSuchfeld.Abonnementsliste;
                this.txtPositionSuche.SearchFields = PositionSuchfeld.AbonnementslisteInit;
            }
        }
        /// <summary>
        /// A filter must be assigned before either button or a search box is used, because the
        /// handlers cast DataSource and call it directly.
        /// </summary>
        internal AbonnementFilter DataSource
        {
            get => this.binder.DataSource;
            set {
                // Setting null also empties both combo box lists.
                this.binder.DataSource = value;
                // Firmen and Zahlungsarten come from VorgangFilter, so the value is cast to that
                // base type.
                this.AvailableFirmen = value == null ? null : ((VorgangFilter) value).Firmen;
                // The two lists are set after the binder has the new filter; a non-null filter
                // that is not a VorgangFilter makes these casts throw.
                this.AvailableZahlungsarten = value == null ? null : ((VorgangFilter) value).Zahlungsarten;
            }
        }

        /// <summary>
        /// These private properties are the control-side targets named by the binder expressions in
        /// SetupBinding.
        /// </summary>
        private VerkaufZeitraum Zeitraum { get => this.zeitraumPicker.Value; set => this.zeitraumPicker.Value = value; }

        /// <summary>
        /// Replacing a combo box's DataSource replaces all its items, so a selection from the
        /// previous list does not remain.
        /// </summary>
        private IEnumerable AvailableFirmen { get => (IEnumerable)this.cbFirma.DataSource; set => this.cbFirma.DataSource = value; }
        /// <summary>
        /// The binder reads and writes the selection as an object, which must be one of the items
        /// from the filter's list.
        /// </summary>
        private object Firma { get => this.cbFirma.SelectedItem; set => this.cbFirma.SelectedItem = value; }

        private IEnumerable AvailableZahlungsarten { get => (IEnumerable)this.cbZahlungsart.DataSource; set => this.cbZahlungsart.DataSource = value; }
        private object Zahlungsart { get => this.cbZahlungsart.SelectedItem; set => this.cbZahlungsart.SelectedItem = value; }

        private SearchParameter Vorgang { get => this.txtVorgangSuche.Parameter; set => this.txtVorgangSuche.Parameter = value; }
        private SearchParameter Position { get => this.txtPositionSuche.Parameter; set => this.txtPositionSuche.Parameter = value; }
        private SearchParameter Kunde { get => this.txtKundeSuche.Parameter; set => this.txtKundeSuche.Parameter = value; }

        private void SetupBinding() {
            // Each call pairs a filter property with a property here and the control that shows
            // it. Firma and Zahlungsart go through object-typed ForBinding properties to match the
            // combo box SelectedItem.
            this.binder.Bind<object>(vmfilter => vmfilter.FirmaForBinding, d => d.Firma, this.cbFirma);
            // The period picker is bound by its value, so a change in either direction goes
            // through the Zeitraum property.
            this.binder.Bind<VerkaufZeitraum>(vmfilter => vmfilter.Zeitraum, d => d.Zeitraum, this.zeitraumPicker);
            this.binder.Bind<object>(vmfilter => vmfilter.ZahlungsartForBinding, d => d.Zahlungsart, this.cbZahlungsart);
            this.binder.Bind<SearchParameter>(vmfilter => vmfilter.KundeSuche, d => d.Kunde, this.txtKundeSuche);
            this.binder.Bind<SearchParameter>(vmfilter => vmfilter.PositionSuche, d => d.Position, this.txtPositionSuche);
            this.binder.Bind<SearchParameter>(vmfilter => vmfilter.VorgangSuche, d => d.Vorgang, this.txtVorgangSuche);
        }

        /// <summary>
        /// The filter clears its own values; the control relies on the binder to show the result.
        /// </summary>
        private void ClearFilterButton_Click(object sender, EventArgs e) {
            ((VorgangFilter)this.DataSource).ClearFilter();
        }

        private void RefreshButton_Click(object sender, EventArgs e) {
            ((VorgangFilter)this.DataSource).Refresh();
        }

        /// <summary>
        /// Shared by all three search boxes, so a search does the same as the refresh button.
        /// </summary>
        private void SearchBox_Search(object sender, EventArgs e) {
            ((VorgangFilter)this.DataSource).Refresh();
        }

        /// <summary>
        /// Only the company combo box is wired to this handler.
        /// </summary>
        private void AdjustDropDownWidth(object sender, EventArgs e) {
            // Wired only to cbFirma's DropDown event in InitializeComponent.
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        /// <summary>
        /// Child controls are disposed by the base class through Controls; components covers the
        /// error provider, which is not a child control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the three search boxes in columns 0 to 2 and the buttons in column 3. Row 1
        /// holds the company and payment boxes in columns 0 and 1, and the period picker spans both
        /// rows in column 8. Layout is suspended while controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterControl));
            this.cbFirma = new ComboBox();
            this.zeitraumPicker = new VerkaufZeitraumPicker();
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.cbZahlungsart = new ComboBox();
            this.txtVorgangSuche = new CustomizableSearchTextBox();
            this.txtKundeSuche = new CustomizableSearchTextBox();
            this.txtPositionSuche = new CustomizableSearchTextBox();
            this.flowLayoutPanelButtons = new FlowLayoutPanel();
            this.btnRefresh = new Button();
            this.btnClearFilter = new Button();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            base.SuspendLayout();
            // cbFirma
            this.cbFirma.Dock = DockStyle.Fill;
            this.cbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFirma.FormattingEnabled = true;
            this.cbFirma.Location = new Point(3, 31);
            this.cbFirma.Name = nameof(cbFirma);
            this.cbFirma.Size = new Size(160, 21);
            this.cbFirma.TabIndex = 8;
            this.cbFirma.DropDown += new EventHandler(this.AdjustDropDownWidth);
            // zeitraumPicker
            this.zeitraumPicker.AutoSize = true;
            this.zeitraumPicker.Dock = DockStyle.Fill;
            this.zeitraumPicker.Location = new Point(1190, 0);
            this.zeitraumPicker.Margin = new Padding(0);
            this.zeitraumPicker.Name = nameof(zeitraumPicker);
            this.tableLayoutPanel.SetRowSpan(this.zeitraumPicker, 2);
            this.zeitraumPicker.Size = new Size(150, 56);
            this.zeitraumPicker.TabIndex = 14;
            // errorProvider
            this.errorProvider.ContainerControl = this;
            // tableLayoutPanel
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 9;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15f));
            this.tableLayoutPanel.Controls.Add(this.zeitraumPicker, 8, 0);
            this.tableLayoutPanel.Controls.Add(this.cbFirma, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cbZahlungsart, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.txtVorgangSuche, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtKundeSuche, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.txtPositionSuche, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelButtons, 3, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = nameof(tableLayoutPanel);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel.Size = new Size(1340, 56);
            this.tableLayoutPanel.TabIndex = 0;
            // cbZahlungsart
            this.cbZahlungsart.Dock = DockStyle.Fill;
            this.cbZahlungsart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbZahlungsart.FormattingEnabled = true;
            this.cbZahlungsart.Location = new Point(169, 31);
            this.cbZahlungsart.Name = nameof(cbZahlungsart);
            this.cbZahlungsart.Size = new Size(160, 21);
            this.cbZahlungsart.TabIndex = 11;
            // txtVorgangSuche
            this.txtVorgangSuche.AllowExactSearch = true;
            this.txtVorgangSuche.Dock = DockStyle.Fill;
            this.txtVorgangSuche.Location = new Point(3, 3);
            this.txtVorgangSuche.Name = nameof(txtVorgangSuche);
            this.txtVorgangSuche.SearchFields = null;
            this.txtVorgangSuche.Size = new Size(160, 20);
            this.txtVorgangSuche.TabIndex = 21;
            this.txtVorgangSuche.Search += new EventHandler<EventArgs>(this.SearchBox_Search);
            // txtKundeSuche
            this.txtKundeSuche.AllowExactSearch = true;
            this.txtKundeSuche.Dock = DockStyle.Fill;
            this.txtKundeSuche.Location = new Point(169, 3);
            this.txtKundeSuche.Name = nameof(txtKundeSuche);
            this.txtKundeSuche.SearchFields = null;
            this.txtKundeSuche.Size = new Size(160, 20);
            this.txtKundeSuche.TabIndex = 22;
            this.txtKundeSuche.Search += new EventHandler<EventArgs>(this.SearchBox_Search);
            // txtPositionSuche
            this.txtPositionSuche.AllowExactSearch = true;
            this.txtPositionSuche.Dock = DockStyle.Fill;
            this.txtPositionSuche.Location = new Point(335, 3);
            this.txtPositionSuche.Name = nameof(txtPositionSuche);
            this.txtPositionSuche.SearchFields = null;
            this.txtPositionSuche.Size = new Size(160, 20);
            this.txtPositionSuche.TabIndex = 23;
            this.txtPositionSuche.Search += new EventHandler<EventArgs>(this.SearchBox_Search);
            // flowLayoutPanelButtons
            this.flowLayoutPanelButtons.Controls.Add(this.btnRefresh);
            this.flowLayoutPanelButtons.Controls.Add(this.btnClearFilter);
            this.flowLayoutPanelButtons.Dock = DockStyle.Fill;
            this.flowLayoutPanelButtons.Location = new Point(498, 0);
            this.flowLayoutPanelButtons.Margin = new Padding(0);
            this.flowLayoutPanelButtons.Name = nameof(flowLayoutPanelButtons);
            this.flowLayoutPanelButtons.Size = new Size(166, 28);
            this.flowLayoutPanelButtons.TabIndex = 25;
            // btnRefresh
            this.btnRefresh.BackColor = SystemColors.Control;
            this.btnRefresh.Image = Properties.Resources.refresh;
            this.btnRefresh.Location = new Point(3, 3);
            this.btnRefresh.Name = nameof(btnRefresh);
            this.btnRefresh.Size = new Size(20, 21);
            this.btnRefresh.TabIndex = 24;
            this.btnRefresh.TextAlign = ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.RefreshButton_Click);
            // btnClearFilter
            this.btnClearFilter.BackColor = SystemColors.Control;
            this.btnClearFilter.Image = (Image)resources.GetObject("btnClearFilter.Image");
            this.btnClearFilter.Location = new Point(29, 3);
            this.btnClearFilter.Name = nameof(btnClearFilter);
            this.btnClearFilter.Size = new Size(20, 21);
            this.btnClearFilter.TabIndex = 13;
            this.btnClearFilter.TextAlign = ContentAlignment.MiddleRight;
            this.btnClearFilter.UseVisualStyleBackColor = true;
            this.btnClearFilter.Click += new EventHandler(this.ClearFilterButton_Click);
            // FilterControl
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel);
            base.Name = nameof(FilterControl);
            base.Size = new Size(1340, 56);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
