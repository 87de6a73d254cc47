/*
 * Provides a WinForms panel for editing a payment filter: an order or invoice number, a
 * transaction ID, an amount range, an incoming/outgoing choice and a period. An ObjectBinder ties
 * each filter property to a private property of this control, and each of those wraps one child
 * control, so values pass between the filter and the widgets through these wrappers. The amount
 * wrappers warn and drop any value that would invert the range. A search in either text box calls
 * Refresh on the filter, and the delete button calls Reset. The constructor must run in order:
 * build the controls, set the amount ranges, fill the combo box, then create the binder, bindings
 * and localizations.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System.ComponentModel;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsliste
{
    [ToolboxItem(true)]
    internal sealed class ZahlungFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Connects this control to the current ZahlungFilter and is given errorProvider1 for
        /// reporting errors; it stays null until the constructor creates it after
        /// InitializeComponent.
        /// </summary>
        private readonly ObjectBinder<ZahlungFilterControl, ZahlungFilter> _binder;

        /// <summary>
        /// Owns errorProvider1, which is created with this container, so Dispose releases it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private ZahlungsabgleichZeitraumPicker ctrlZeitraumPicker;
        private Button btnDeleteFilters;
        private NumericUpDown numBetragBis;
        private Label label4;
        private NumericUpDown numBetragVon;
        private Label label3;
        private ComboBox cbEingangAusgang;
        private ErrorProvider errorProvider1;
        private SearchTextBox stbAuftragnummer;
        private SearchTextBox stbTransaktionsId;

        public ZahlungFilterControl()
        {
            InitializeComponent();
            // NumericUpDown defaults to 0..100, which would clamp negative amounts and anything
            // above 100; both boxes get the same symmetric range so either bound can hold any
            // accepted amount.
            numBetragVon.Minimum = -999_999.99M;
            numBetragVon.Maximum = 999_999.99M;
            numBetragBis.Minimum = -999_999.99M;
            numBetragBis.Maximum = 999_999.99M;

            // The list must be filled before the binder is created, because the EingangAusgang
            // getter and setter read SelectedItem and DataSource.
            cbEingangAusgang.DataSource = EnumReader.GetValues<ZahlungFilter.FilterEingangAusgang>();

            // Bindings and localizations come after InitializeComponent, since they use the
            // created child controls.
            _binder = new ObjectBinder<ZahlungFilterControl, ZahlungFilter>(this, errorProvider1);
            InitializeBindings();

            InitializeLocalizations();
        }

        /// <summary>
        /// Hidden from designer serialization so the designer never writes a filter into
        /// InitializeComponent. It may be null: the BetragVon setter allows for that, but the reset
        /// and search handlers do not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZahlungFilter DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        /// <summary>
        /// Matches filter enum values against EnumValue.Value by their int value, since the combo
        /// box holds EnumValue wrappers and not the enum values themselves.
        /// </summary>
        private ZahlungFilter.FilterEingangAusgang EingangAusgang
        {
            // Casts SelectedItem directly, so it throws if nothing is selected.
            get => (ZahlungFilter.FilterEingangAusgang)((EnumValue)cbEingangAusgang.SelectedItem).Value;
            // A value not present in the list falls back to the first entry instead of leaving the
            // selection empty; First throws if the list is empty.
            set => cbEingangAusgang.SelectedItem = ((System.Collections.Generic.IEnumerable<EnumValue>)cbEingangAusgang.DataSource).FirstOrDefault(i => i.Value == (int)value) ?? ((System.Collections.Generic.IEnumerable<EnumValue>)cbEingangAusgang.DataSource).First();
        }

        private ZahlungsabgleichZeitraum Zeitraum
        {
            get => ctrlZeitraumPicker.Value;
            set => ctrlZeitraumPicker.Value = value;
        }

        /// <summary>
        /// Example: with the lower box at 0, the upper box at 100 and the filter's BetragBis at
        /// 200, setting 150 passes, because 150 is not above 200. Setting 250 is rejected.
        /// </summary>
        private decimal BetragVon
        {
            get => numBetragVon.Value;
            set
            {
                // Rejects a lower bound above both the current upper bound and the filter's upper
                // bound: warns and returns, so the spin box keeps its old value. Equal bounds are accepted.
                if (value > BetragBis && (DataSource == null || value > DataSource.BetragBis))
                {
                    this.GetDependencyResolver()
                        .GetInstance<IMessageWindowService>()
                        .ShowMessage(ZahlungResources.ZahlungFilterControl_BetragVon__Betrag_von__ist_größer_als__Betrag_bis__,
                            ZahlungResources.ZahlungFilterControl_BetragVon_Ungültige_Einschränkung, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                    return;
                }
                numBetragVon.Value = value;
            }
        }

        /// <summary>
        /// Unlike BetragVon, this check reads only the spin box and never the filter. Example: with
        /// BetragVon at 50, setting 40 is rejected and 50 is accepted.
        /// </summary>
        private decimal BetragBis
        {
            get => numBetragBis.Value;
            set
            {
                // Mirror of the BetragVon check: an upper bound below the current lower bound is
                // warned about and discarded, so the range never ends up inverted through this
                // setter.
                if (value < BetragVon)
                {
                    this.GetDependencyResolver()
                        .GetInstance<IMessageWindowService>()
                        .ShowMessage(ZahlungResources.ZahlungFilterControl_BetragBis__Betrag_bis__ist_kleiner_als__Betrag_von__,
                            ZahlungResources.ZahlungFilterControl_BetragBis_Ungültige_Einschränkung, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                    return;
                }

                // NumericUpDown throws for values outside Minimum and Maximum, so amounts beyond
                // ±999,999.99 fail here instead of being clamped.
                numBetragBis.Value = value;
            }
        }

        private string AuftragsRechnungsnummer
        {
            get => stbAuftragnummer.Text;
            set => stbAuftragnummer.Text = value;
        }

        private string TransaktionsId
        {
            get => stbTransaktionsId.Text;
            set => stbTransaktionsId.Text = value;
        }

        private void InitializeBindings()
        {
            // Each binding links a filter property to a private property of this control, so the
            // range checks in the setters also run for values coming from the data source.
            _binder.Bind(filter => filter.Zeitraum, control => control.Zeitraum, ctrlZeitraumPicker);

            // BetragVon is bound before BetragBis, so when values arrive from the filter, the
            // lower bound's check compares against the upper box's old value. The filter's own
            // BetragBis term lets such a value through.
            _binder.Bind(filter => filter.BetragVon, control => control.BetragVon, numBetragVon);

            _binder.Bind(filter => filter.BetragBis, control => control.BetragBis, numBetragBis);

            _binder.Bind(filter => filter.EingangAusgang, control => control.EingangAusgang, cbEingangAusgang);

            _binder.Bind(filter => filter.AuftragsRechnungsnummer, control => control.AuftragsRechnungsnummer, stbAuftragnummer);
            _binder.Bind(filter => filter.TransaktionsId, control => control.TransaktionsId, stbTransaktionsId);
        }

        /// <summary>
        /// Calling Reset on the filter changes only the bound filter object.
        /// </summary>
        private void BtnDeleteFiltersClick(object sender, EventArgs e)
        {
            // Only touches the bound filter; the controls are expected to follow through the
            // binder. Throws if no DataSource has been set.
            DataSource.Reset();
        }

        /// <summary>
        /// Wired to the Search event of both SearchTextBoxes in InitializeComponent.
        /// </summary>
        private void StbGenericSearch(object sender, EventArgs e)
        {
            // Shared by both search boxes, so a search from either one reruns the whole filter.
            DataSource.Refresh();
        }

        private void cbEingangAusgang_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        #region Localizations
        
        /// <summary>
        /// Public because it implements ILocalizable. label4 keeps its fixed "-" text, because it
        /// has no resource string.
        /// </summary>
        public void InitializeLocalizations()
        {
            // Overrides the designer's fixed German cue texts and label with resource strings.
            stbTransaktionsId.CueText = ZahlungResources.ZahlungFilterControl_SearchTextBox_TransaktionsID;
            label3.Text = ZahlungResources.ZahlungFilterControl_Label_Betrag;
            stbAuftragnummer.CueText = ZahlungResources.ZahlungFilterControl_SearchTextBox_Auftrags_Rechnungsnummer;
        }

        #endregion

        /// <summary>
        /// Releases components, and with it errorProvider1; the base Dispose handles the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 11-column grid. Row 0 holds the order number box, the transaction ID box,
        /// two 20px spacer columns, the amount label and boxes, and the delete button. The combo
        /// box sits in row 1. Column 9 takes all spare width at 100 percent, which pushes the
        /// period picker in column 10 to the right edge, where it spans two rows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tlpMain = new TableLayoutPanel();
            stbTransaktionsId = new SearchTextBox();
            cbEingangAusgang = new ComboBox();
            label3 = new Label();
            numBetragVon = new NumericUpDown();
            label4 = new Label();
            numBetragBis = new NumericUpDown();
            btnDeleteFilters = new Button();
            ctrlZeitraumPicker = new ZahlungsabgleichZeitraumPicker();
            stbAuftragnummer = new SearchTextBox();
            errorProvider1 = new ErrorProvider(components);
            tlpMain.SuspendLayout();
            ((ISupportInitialize)numBetragVon).BeginInit();
            ((ISupportInitialize)numBetragBis).BeginInit();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();

            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 11;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(stbTransaktionsId, 1, 0);
            tlpMain.Controls.Add(cbEingangAusgang, 0, 1);
            tlpMain.Controls.Add(label3, 4, 0);
            tlpMain.Controls.Add(numBetragVon, 5, 0);
            tlpMain.Controls.Add(label4, 6, 0);
            tlpMain.Controls.Add(numBetragBis, 7, 0);
            tlpMain.Controls.Add(btnDeleteFilters, 8, 0);
            tlpMain.Controls.Add(ctrlZeitraumPicker, 10, 0);
            tlpMain.Controls.Add(stbAuftragnummer, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Size = new Size(1233, 194);
            tlpMain.TabIndex = 0;

            stbTransaktionsId.CueText = "Transaktions-ID";
            stbTransaktionsId.Dock = DockStyle.Fill;
            stbTransaktionsId.Location = new Point(169, 3);
            stbTransaktionsId.Name = "stbTransaktionsId";
            stbTransaktionsId.Size = new Size(160, 20);
            stbTransaktionsId.TabIndex = 8;
            stbTransaktionsId.Search += new EventHandler<SearchEventArgs>(StbGenericSearch);

            cbEingangAusgang.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEingangAusgang.FormattingEnabled = true;
            cbEingangAusgang.Location = new Point(3, 31);
            cbEingangAusgang.Name = "cbEingangAusgang";
            cbEingangAusgang.Size = new Size(160, 21);
            cbEingangAusgang.TabIndex = 6;
            cbEingangAusgang.DropDown += new EventHandler(cbEingangAusgang_DropDown);

            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(375, 0);
            label3.Margin = new Padding(3, 0, 3, 3);
            label3.Name = "label3";
            label3.Size = new Size(41, 25);
            label3.TabIndex = 1;
            label3.Text = "Betrag:";
            label3.TextAlign = ContentAlignment.MiddleLeft;

            numBetragVon.DecimalPlaces = 2;
            numBetragVon.Dock = DockStyle.Fill;
            numBetragVon.Location = new Point(422, 3);
            numBetragVon.Name = "numBetragVon";
            numBetragVon.Size = new Size(80, 20);
            numBetragVon.TabIndex = 2;

            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(508, 0);
            label4.Margin = new Padding(3, 0, 3, 3);
            label4.Name = "label4";
            label4.Size = new Size(10, 25);
            label4.TabIndex = 3;
            label4.Text = "-";
            label4.TextAlign = ContentAlignment.MiddleCenter;

            numBetragBis.DecimalPlaces = 2;
            numBetragBis.Dock = DockStyle.Fill;
            numBetragBis.Location = new Point(524, 3);
            numBetragBis.Name = "numBetragBis";
            numBetragBis.Size = new Size(80, 20);
            numBetragBis.TabIndex = 4;

            btnDeleteFilters.AutoSize = true;
            btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnDeleteFilters.BackColor = SystemColors.Control;
            btnDeleteFilters.Dock = DockStyle.Fill;
            btnDeleteFilters.Image = Properties.Resources.Abort;
            btnDeleteFilters.Location = new Point(610, 3);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new Size(22, 22);
            btnDeleteFilters.TabIndex = 5;
            btnDeleteFilters.TextAlign = ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += new EventHandler(BtnDeleteFiltersClick);

            ctrlZeitraumPicker.AutoSize = true;
            ctrlZeitraumPicker.Dock = DockStyle.Fill;
            ctrlZeitraumPicker.Location = new Point(902, 0);
            ctrlZeitraumPicker.Margin = new Padding(0);
            ctrlZeitraumPicker.MinimumSize = new Size(331, 56);
            ctrlZeitraumPicker.Modus = default(ZahlungsabgleichZeitraum.ZeitraumModus);
            ctrlZeitraumPicker.Name = "ctrlZeitraumPicker";
            tlpMain.SetRowSpan(ctrlZeitraumPicker, 2);
            ctrlZeitraumPicker.Size = new Size(331, 56);
            ctrlZeitraumPicker.TabIndex = 7;

            stbAuftragnummer.CueText = "Auftrags- / Rechnungsnummer";
            stbAuftragnummer.Dock = DockStyle.Fill;
            stbAuftragnummer.Location = new Point(3, 3);
            stbAuftragnummer.Name = "stbAuftragnummer";
            stbAuftragnummer.Size = new Size(160, 20);
            stbAuftragnummer.TabIndex = 0;
            stbAuftragnummer.Search += new EventHandler<SearchEventArgs>(StbGenericSearch);

            errorProvider1.ContainerControl = this;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "ZahlungFilterControl";
            Size = new Size(1233, 194);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ((ISupportInitialize)numBetragVon).EndInit();
            ((ISupportInitialize)numBetragBis).EndInit();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
