/*
 * Lets the user edit a ZahlungsabgleichLogeintragFilter through three inputs: a search box for the
 * message text, a combo box for the account and one for the severity. An ObjectBinder pairs each
 * filter property with a private property of this control, and the Konto and Schweregrad
 * properties translate between combo box selections and filter values. The constructor's order
 * matters: the components are built, the severity list is filled, the binder is created with the
 * error provider, the bindings are registered, and then the localized texts are applied. The
 * inputs act on a filter only after DataSource is assigned, and the reset button works on
 * whichever filter is bound at that time.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using talteNor.Binding;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsabgleich
{
    [ToolboxItem(false)]
    internal class ZahlungsabgleichLogeintragFilterControl : privaNix.cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Holds the bound filter; the DataSource getter reads it from here, so it returns null
        /// until a filter is assigned.
        /// </summary>
        private readonly ObjectBinder<ZahlungsabgleichLogeintragFilterControl, ZahlungsabgleichLogeintragFilter> _binder;

        private IContainer? components;
        private ErrorProvider errorProvider1 = null!;
        private TableLayoutPanel tableLayoutPanel1 = null!;
        private privaNix.SearchTextBox stbText = null!;
        private Button btnDeleteFilters = null!;
        private ComboBox cmbKonten = null!;
        private ComboBox cmbSchweregrad = null!;

        public ZahlungsabgleichLogeintragFilterControl()
        {
            InitializeComponent();

            // The severity list must be filled before the binder is created, because the
            // Schweregrad setter casts the combo box DataSource to a list of EnumValue.
            cmbSchweregrad.DataSource = EnumReader.GetValues<LogeintragSchweregrad>();

            _binder = new(this, errorProvider1);

            InitializeBindings();
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZahlungsabgleichLogeintragFilter? DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Accounts are assigned only once; later data sources reuse the first account list
                // even if their AlleKonten differ.
                if (cmbKonten.DataSource == null)
                    cmbKonten.DataSource = value?.AlleKonten;

                // The binder is set after the account list so a bound Konto can be selected among
                // existing items.
                _binder.DataSource = value;

                // Assigning null unbinds the filter and skips the rights check.
                if (value != null)
                    CheckRechte();
            }
        }

        private string Nachricht
        {
            // The text passes straight through to the search box with no conversion; the first
            // binding connects it to the filter's Nachricht.
            get => stbText.Text;
            set => stbText.Text = value;
        }

        private FilterKonto Konto
        {
            // With no selection the property returns FilterKonto.None instead of null.
            get => (FilterKonto)cmbKonten.SelectedItem! ?? FilterKonto.None;
            set => cmbKonten.SelectedItem = value;
        }

        private LogeintragSchweregrad Schweregrad
        {
            // With no selection the severity is taken as Info.
            get => cmbSchweregrad.SelectedItem != null ? (LogeintragSchweregrad)((EnumValue)cmbSchweregrad.SelectedItem).Value : LogeintragSchweregrad.Info;
            // A value with no matching entry selects the first entry of the list; with an empty
            // list the selection becomes null.
            set => cmbSchweregrad.SelectedItem = ((IList<EnumValue>)cmbSchweregrad.DataSource!).FirstOrDefault(item => item.Value == (int)value) ?? ((IList<EnumValue>)cmbSchweregrad.DataSource!).FirstOrDefault();
        }

        /// <summary>
        /// Outside the designer the answer comes from the shared Rechte.Instance.
        /// </summary>
        protected bool CheckRecht(BenutzerRecht recht)
        {
            // In the designer every right is granted, so the control renders without the user
            // rights lookup.
            return DesignMode || Rechte.Instance.CheckRecht(recht);
        }

        private void CheckRechte()
        {
        }

        /// <summary>
        /// Each call links a filter property, the control property that converts it, and the input
        /// that shows it. cmbSchweregrad already holds its list at this point, so the Schweregrad
        /// setter can look up entries.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(filter => filter.Nachricht, control => control.Nachricht, stbText);
            _binder.Bind(filter => filter.Konto, control => control.Konto, cmbKonten);
            _binder.Bind(filter => filter.Schweregrad, control => control.Schweregrad, cmbSchweregrad);
        }

        /// <summary>
        /// Reset changes the filter, and through PropertyChanged this reloads the list once for
        /// each changed property.
        /// </summary>
        private void btnDeleteFilters_Click(object sender, System.EventArgs e)
        {
            // Does nothing if no data source is set, because the button is usable before a filter
            // is bound.
            DataSource?.Reset();
            // The check runs even when no filter is bound, unlike in the DataSource setter.
            CheckRechte();
        }

        #region ILocalizable

        public void InitializeLocalizations()
        {
            // Replaces the designer's fixed cue text with the resource string.
            stbText.CueText = ZahlungResources.ZahlungsabgleichLogeintragFilterControl_SearchTextBox_Meldungstext;
        }

        #endregion

        /// <summary>
        /// The error provider was created inside components, so disposing components releases it as
        /// well.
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
        /// The layout has one row of inputs: text in column 0, accounts in 1, severity in 2, reset
        /// button in 6. Columns 3 to 5 hold no control, and column 7 takes all the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            errorProvider1 = new ErrorProvider(components);
            btnDeleteFilters = new Button();
            stbText = new privaNix.SearchTextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            cmbKonten = new ComboBox();
            cmbSchweregrad = new ComboBox();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.AutoSize = true;
            btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnDeleteFilters.BackColor = SystemColors.Control;
            btnDeleteFilters.Dock = DockStyle.Fill;
            btnDeleteFilters.Image = melveFen.Properties.Resources.Abort;
            btnDeleteFilters.Location = new Point(1024, 4);
            btnDeleteFilters.Margin = new Padding(4, 4, 4, 4);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new Size(22, 24);
            btnDeleteFilters.TabIndex = 4;
            btnDeleteFilters.TextAlign = ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // stbText
            // 
            stbText.CueText = "Meldungstext";
            stbText.Dock = DockStyle.Fill;
            stbText.Location = new Point(4, 4);
            stbText.Margin = new Padding(4, 4, 4, 4);
            stbText.Name = "stbText";
            stbText.Size = new Size(332, 22);
            stbText.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 9;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(stbText, 0, 0);
            tableLayoutPanel1.Controls.Add(btnDeleteFilters, 6, 0);
            tableLayoutPanel1.Controls.Add(cmbKonten, 1, 0);
            tableLayoutPanel1.Controls.Add(cmbSchweregrad, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1505, 102);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cmbKonten
            // 
            cmbKonten.Dock = DockStyle.Fill;
            cmbKonten.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKonten.FormattingEnabled = true;
            cmbKonten.Location = new Point(344, 4);
            cmbKonten.Margin = new Padding(4, 4, 4, 4);
            cmbKonten.Name = "cmbKonten";
            cmbKonten.Size = new Size(332, 24);
            cmbKonten.TabIndex = 8;
            // 
            // cmbSchweregrad
            // 
            cmbSchweregrad.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSchweregrad.DropDownWidth = 250;
            cmbSchweregrad.FormattingEnabled = true;
            cmbSchweregrad.Location = new Point(684, 4);
            cmbSchweregrad.Margin = new Padding(4, 4, 4, 4);
            cmbSchweregrad.Name = "cmbSchweregrad";
            cmbSchweregrad.Size = new Size(332, 24);
            cmbSchweregrad.TabIndex = 9;
            // 
            // ZahlungsabgleichLogeintragFilterControl
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4, 4, 4, 4);
            Name = "ZahlungsabgleichLogeintragFilterControl";
            Size = new Size(1505, 102);
            ((ISupportInitialize)errorProvider1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
