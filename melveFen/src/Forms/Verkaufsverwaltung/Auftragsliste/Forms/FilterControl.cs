/*
 * Builds the order list's filter bar in code and ties it to a VorgangFilter. Three search boxes, a
 * refresh and a clear button, company and payment method drop-downs and a period picker share a
 * five-column table. Each input is bound both ways through an ObjectBinder, between a private
 * forwarding property of this control and the matching filter property, so the binder is the only
 * link between controls and filter. Setting DataSource hands the filter to the binder and fills
 * both drop-downs from that filter's own lists. The buttons and each search box's Search event act
 * on whatever filter is set at that moment, reloading or clearing it.
 */
namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using talteNor.Binding;
    using privaNix;
    using prireTec.BusinessLayer;
    using prireTec.BusinessLayer.Verkaufsverwaltung;

    /// <summary>
    /// Filter bar for the order list, laid out and bound like the subscription list's: every input is bound to the
    /// list's filter (a <see cref="VorgangFilter"/>) through the ObjectBinder. The order list searches the same columns of
    /// Verkauf.tAuftrag as the subscription list (AuftragRepository), so the search boxes offer the same fields; a list
    /// on other tables (the cancellations') offers none and searches its own columns.
    /// </summary>
    [ToolboxItem(false)]
    public class FilterControl : cylatroUserControl
    {
        /// <summary>
        /// Carries the two-way link. Its DataSource is the filter, which this control's DataSource
        /// property reads and writes through it.
        /// </summary>
        private readonly ObjectBinder<FilterControl, VorgangFilter> binder;
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// DropDownList lets the user pick only entries of the list the filter supplies, never type
        /// free text.
        /// </summary>
        private readonly ComboBox cbFirma = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbFirma) };
        private readonly ComboBox cbZahlungsart = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Name = nameof(cbZahlungsart) };
        private readonly VerkaufZeitraumPicker zeitraumPicker = new VerkaufZeitraumPicker { AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0), Name = nameof(zeitraumPicker) };
        private readonly CustomizableSearchTextBox txtVorgangSuche = new CustomizableSearchTextBox { AllowExactSearch = true, Dock = DockStyle.Fill, Name = nameof(txtVorgangSuche) };
        private readonly CustomizableSearchTextBox txtKundeSuche = new CustomizableSearchTextBox { AllowExactSearch = true, Dock = DockStyle.Fill, Name = nameof(txtKundeSuche) };
        private readonly CustomizableSearchTextBox txtPositionSuche = new CustomizableSearchTextBox { AllowExactSearch = true, Dock = DockStyle.Fill, Name = nameof(txtPositionSuche) };
        private readonly Button btnRefresh = new Button { Image = Properties.Resources.refresh, Size = new Size(20, 21), Name = nameof(btnRefresh) };
        private readonly Button btnClearFilter = new Button { Text = "X", Size = new Size(20, 21), Name = nameof(btnClearFilter) };

        /// <summary>
        /// The order list's own bar passes true, so the search boxes offer the order tables'
        /// fields. A list on other tables uses the protected constructor with false.
        /// </summary>
        public FilterControl() : this(true) {
        }

        /// <param name="auftragsSuchfelder">Whether the search boxes offer the order tables' fields.</param>
        protected FilterControl(bool auftragsSuchfelder) {
            // Row 0 holds the order, customer and position searches in columns 0 to 2 and the
            // buttons in column 3. Row 1 holds company and payment method under the first two
            // searches. Column 4 holds the period picker.
            var tableLayoutPanel = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 5, RowCount = 2 };
            var flowLayoutPanelButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0) };
            flowLayoutPanelButtons.Controls.AddRange(new Control[] { btnRefresh, btnClearFilter });
            tableLayoutPanel.Controls.Add(txtVorgangSuche, 0, 0);
            tableLayoutPanel.Controls.Add(txtKundeSuche, 1, 0);
            tableLayoutPanel.Controls.Add(txtPositionSuche, 2, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanelButtons, 3, 0);
            tableLayoutPanel.Controls.Add(cbFirma, 0, 1);
            tableLayoutPanel.Controls.Add(cbZahlungsart, 1, 1);
            tableLayoutPanel.Controls.Add(zeitraumPicker, 4, 0);
            // Without the span the picker would sit in row 0 only, beside the searches but not
            // beside the drop-downs.
            tableLayoutPanel.SetRowSpan(zeitraumPicker, 2);
            Controls.Add(tableLayoutPanel);
            Size = new Size(1055, 56);

            errorProvider.ContainerControl = this;
            cbFirma.DropDown += (sender, e) => Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
            // These handlers read DataSource when the event fires, not at construction, so they
            // act on the filter set last. Refresh and each search reload the list, and the X
            // button clears the filter.
            btnRefresh.Click += (sender, e) => DataSource.Refresh();
            btnClearFilter.Click += (sender, e) => DataSource.ClearFilter();
            txtVorgangSuche.Search += (sender, e) => DataSource.Refresh();
            txtKundeSuche.Search += (sender, e) => DataSource.Refresh();
            txtPositionSuche.Search += (sender, e) => DataSource.Refresh();

            // Created before any binding and before DataSource can be used, since both the Bind
            // calls and the DataSource getter and setter go through it.
            this.binder = new ObjectBinder<FilterControl, VorgangFilter>(this, this.errorProvider);
            if (!base.DesignMode) {
                // Each call names the filter property, this control's forwarding property and the
                // control that shows it. The drop-downs bind as object, matching the untyped Firma
                // and Zahlungsart properties below and the filter's FirmaForBinding and
                // ZahlungsartForBinding.
                this.binder.Bind<object>(vmfilter => vmfilter.FirmaForBinding, d => d.Firma, this.cbFirma);
                this.binder.Bind<VerkaufZeitraum>(vmfilter => vmfilter.Zeitraum, d => d.Zeitraum, this.zeitraumPicker);
                this.binder.Bind<object>(vmfilter => vmfilter.ZahlungsartForBinding, d => d.Zahlungsart, this.cbZahlungsart);
                this.binder.Bind<SearchParameter>(vmfilter => vmfilter.KundeSuche, d => d.Kunde, this.txtKundeSuche);
                this.binder.Bind<SearchParameter>(vmfilter => vmfilter.PositionSuche, d => d.Position, this.txtPositionSuche);
                this.binder.Bind<SearchParameter>(vmfilter => vmfilter.VorgangSuche, d => d.Vorgang, this.txtVorgangSuche);
            }
            // With false, no search fields are set here.
            if (!base.DesignMode && auftragsSuchfelder) {
                this.txtVorgangSuche.SearchFields = VorgangSuchfeld.Abonnementsliste;
                this.txtKundeSuche.SearchFields = KundeSuchfeld.Abonnementsliste;
                // The position box gets the AbonnementslisteInit set rather than an
                // Abonnementsliste set like the other two boxes.
                this.txtPositionSuche.SearchFields = PositionSuchfeld.AbonnementslisteInit;
            }
        }

        /// <summary>
        /// The list's filter; setting it fills the company and payment method lists from it (null empties them).
        /// </summary>
        internal VorgangFilter DataSource
        {
            get => this.binder.DataSource;
            set {
                // The binder takes the filter first, and only then are the drop-down lists
                // replaced from the same filter, so each filter brings its own company and payment
                // method choices.
                this.binder.DataSource = value;
                this.AvailableFirmen = value?.Firmen;
                this.AvailableZahlungsarten = value?.Zahlungsarten;
            }
        }

        /// <summary>
        /// These private properties are the targets named by the Bind calls (d =&gt; d.Zeitraum and
        /// so on). Each only forwards to its control, so renaming one means changing its Bind call
        /// too.
        /// </summary>
        private VerkaufZeitraum Zeitraum { get => this.zeitraumPicker.Value; set => this.zeitraumPicker.Value = value; }

        /// <summary>
        /// The list shown is the enumerable from the filter's Firmen. Firma is then the selected
        /// object of that list, not an index or key.
        /// </summary>
        private IEnumerable AvailableFirmen { get => (IEnumerable)this.cbFirma.DataSource; set => this.cbFirma.DataSource = value; }
        private object Firma { get => this.cbFirma.SelectedItem; set => this.cbFirma.SelectedItem = value; }

        private IEnumerable AvailableZahlungsarten { get => (IEnumerable)this.cbZahlungsart.DataSource; set => this.cbZahlungsart.DataSource = value; }
        private object Zahlungsart { get => this.cbZahlungsart.SelectedItem; set => this.cbZahlungsart.SelectedItem = value; }

        private SearchParameter Vorgang { get => this.txtVorgangSuche.Parameter; set => this.txtVorgangSuche.Parameter = value; }
        private SearchParameter Position { get => this.txtPositionSuche.Parameter; set => this.txtPositionSuche.Parameter = value; }
        private SearchParameter Kunde { get => this.txtKundeSuche.Parameter; set => this.txtKundeSuche.Parameter = value; }
    }
}
