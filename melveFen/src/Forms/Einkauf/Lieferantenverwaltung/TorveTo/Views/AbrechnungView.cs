/*
 * A settings panel that stacks three group boxes: billing period, billing-number prefix and
 * suffix, and stock-counting mode. The number section has its own prefix, suffix, preview and
 * warning fields. Assigning a non-null view model binds those four fields to it through a new
 * binder. The setter then passes the same model to the two child views, which handle their own
 * sections. Until then the child views start with a null source, set in InitializeComponent.
 */
#region

using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;

#endregion

namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    /// <summary>
    /// Composite settings panel for the billing period, billing-number prefix and suffix, and stock
    /// counting mode. All three sections share one view model.
    /// </summary>
    [ToolboxItem(false)]
    public class AbrechnungView : UserControl
    {
        #region fields

        /// <summary>
        /// Null until Datasource first receives a non-null model, and replaced on each later
        /// assignment, so nothing may use it before then.
        /// </summary>
        private SimpleObjectBinder<IAbrechnungViewModel> _binder;
        private IAbrechnungViewModel _datasource;
        private IContainer components;
        private TableLayoutPanel _tlpMain;
        private GroupBox _grbAbrechnungszeitraum;
        private GroupBox _grbAbrechnungsnummer;
        private TableLayoutPanel _tlpAbrechnugsnummer;
        private Label _lblAbrechnugsnummerPrefix;
        private TextBox _txtAbrechnungPrefix;
        private Label _lblAbrechnugsnummerSuffix;
        private TextBox _txtAbrechnungSuffix;
        private TextBox _txtAbrechnugsnummerInfo;
        private TextBox _txtPrefixSuffixInfo;
        private GroupBox _grbBestandserfassung;
        private AbrechnungszeitraumView _abrechnungszeitraumView;
        private BestandserfassungView _bestandserfassungView;

        #endregion

        #region constructors

        /// <inheritdoc />
        public AbrechnungView()
        {
            InitializeComponent();
        }

        #endregion

        #region props

        /// <summary />
        public string Prefix
        {
            // Prefix and Suffix read and write the text boxes directly. They are the view-side
            // properties the binder pairs with the model's Prefix and Suffix.
            get => _txtAbrechnungPrefix.Text;

            set => _txtAbrechnungPrefix.Text = value;
        }

        /// <summary />
        public string Suffix
        {
            get => _txtAbrechnungSuffix.Text;

            set => _txtAbrechnungSuffix.Text = value;
        }

        /// <summary />
        public string PrefixSuffixInfo
        {
            get => _txtPrefixSuffixInfo.Text;

            set
            {
                _txtPrefixSuffixInfo.Text    = value;
                // The warning box shows only while there is text, so a null or empty value hides
                // it.
                _txtPrefixSuffixInfo.Visible = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary />
        public string NummerComplete
        {
            get => _txtAbrechnugsnummerInfo.Text;

            // The preview is always shown with a fixed label, so reading the property back returns
            // the label plus the number, not the raw value.
            set => _txtAbrechnugsnummerInfo.Text = $@"{"Vorschau"}{": "}{value}";
        }

        /// <summary />
        public IAbrechnungViewModel Datasource
        {
            get => _datasource;

            set
            {
                // A null view model is ignored, and the previous source and bindings stay in
                // place.
                if (value == null)
                {
                    return;
                }

                // The field is stored first because the binding expressions built next go through
                // the Datasource property.
                _datasource = value;

                // Bindings are created before the binder gets its source, and the child views
                // receive the same model afterwards. Each assignment builds a new binder.
                InitBindings();
                _binder.DataSource          = value;
                _abrechnungszeitraumView.Datasource = value;
                _bestandserfassungView.Datasource   = value;
            }
        }

        #endregion

        private void InitBindings()
        {
            // A fresh binder on every assignment means reassigning the model rebinds from scratch.
            _binder = new SimpleObjectBinder<IAbrechnungViewModel>(this);

            // Each call links a model property, the matching property of this view and the text
            // box that shows it.
            _binder.Bind(() => Datasource.Prefix,
                         () => Prefix,
                         _txtAbrechnungPrefix);

            _binder.Bind(() => Datasource.Suffix,
                         () => Suffix,
                         _txtAbrechnungSuffix);

            _binder.Bind(() => Datasource.NummerComplete,
                         () => NummerComplete,
                         _txtAbrechnugsnummerInfo);

            _binder.Bind(() => Datasource.PrefixSuffixInfo,
                         () => PrefixSuffixInfo,
                         _txtPrefixSuffixInfo);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls added to Controls
            // are disposed by the base UserControl.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table with three auto-height rows for the group boxes and a fourth
        /// row that takes the remaining height. The number section uses columns of 15, 35 and 50
        /// percent for labels, inputs and info. The preview spans rows 0 and 1 of the last column,
        /// and the warning sits in row 2.
        /// </summary>
        private void InitializeComponent()
        {
            components                                           = new Container();
            _tlpMain                                             = new TableLayoutPanel();
            _grbAbrechnungszeitraum                              = new GroupBox();
            _abrechnungszeitraumView                             = new AbrechnungszeitraumView();
            _grbAbrechnungsnummer                                = new GroupBox();
            _tlpAbrechnugsnummer                                 = new TableLayoutPanel();
            _lblAbrechnugsnummerPrefix                           = new Label();
            _lblAbrechnugsnummerSuffix                           = new Label();
            _txtAbrechnungPrefix                                 = new TextBox();
            _txtAbrechnungSuffix                                 = new TextBox();
            _txtPrefixSuffixInfo                                 = new TextBox();
            _txtAbrechnugsnummerInfo                             = new TextBox();
            _grbBestandserfassung                                = new GroupBox();
            _bestandserfassungView                               = new BestandserfassungView();
            _tlpMain.SuspendLayout();
            _grbAbrechnungszeitraum.SuspendLayout();
            _grbAbrechnungsnummer.SuspendLayout();
            _tlpAbrechnugsnummer.SuspendLayout();
            _grbBestandserfassung.SuspendLayout();
            SuspendLayout();
            _tlpMain.ColumnCount = 1;
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tlpMain.Controls.Add(_grbAbrechnungszeitraum, 0, 0);
            _tlpMain.Controls.Add(_grbAbrechnungsnummer, 0, 1);
            _tlpMain.Controls.Add(_grbBestandserfassung, 0, 2);
            _tlpMain.Dock   = DockStyle.Fill;
            _tlpMain.Location                                    = new System.Drawing.Point(0, 0);
            _tlpMain.Name   = "_tlpMain";
            _tlpMain.RowCount = 4;
            _tlpMain.RowStyles.Add(new RowStyle());
            _tlpMain.RowStyles.Add(new RowStyle());
            _tlpMain.RowStyles.Add(new RowStyle());
            _tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlpMain.Size                                 = new System.Drawing.Size(695, 439);
            _tlpMain.TabIndex                             = 3;
            _grbAbrechnungszeitraum.Controls.Add(_abrechnungszeitraumView);
            _grbAbrechnungszeitraum.Dock                         = DockStyle.Fill;
            _grbAbrechnungszeitraum.Location                     = new System.Drawing.Point(3, 3);
            _grbAbrechnungszeitraum.Name                         = "_grbAbrechnungszeitraum";
            _grbAbrechnungszeitraum.Size                         = new System.Drawing.Size(689, 100);
            _grbAbrechnungszeitraum.TabIndex                     = 2;
            _grbAbrechnungszeitraum.TabStop                      = false;
            _grbAbrechnungszeitraum.Text                         = "Abrechnungszeitraum";
            _abrechnungszeitraumView.Beschreibung = "Erläuterung: \r\nErläuterung: \r\n";
            _abrechnungszeitraumView.Datasource = null;
            _abrechnungszeitraumView.Dock = DockStyle.Fill;
            _abrechnungszeitraumView.InitialDatum = new System.DateTime(0L);
            _abrechnungszeitraumView.Location = new System.Drawing.Point(3, 16);
            _abrechnungszeitraumView.Name                          = "_abrechnungszeitraumView";
            _abrechnungszeitraumView.Size = new System.Drawing.Size(683, 81);
            _abrechnungszeitraumView.TabIndex = 1;
            _grbAbrechnungsnummer.AutoSize                       = true;
            _grbAbrechnungsnummer.Controls.Add(_tlpAbrechnugsnummer);
            _grbAbrechnungsnummer.Dock                           = DockStyle.Fill;
            _grbAbrechnungsnummer.Location                       = new System.Drawing.Point(3, 109);
            _grbAbrechnungsnummer.Name                           = "_grbAbrechnungsnummer";
            _grbAbrechnungsnummer.Size                           = new System.Drawing.Size(689, 146);
            _grbAbrechnungsnummer.TabIndex                       = 1;
            _grbAbrechnungsnummer.TabStop                        = false;
            _grbAbrechnungsnummer.Text                           = "Abrechnungsnummer";
            _tlpAbrechnugsnummer.AutoSize                        = true;
            _tlpAbrechnugsnummer.ColumnCount                     = 3;
            _tlpAbrechnugsnummer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            _tlpAbrechnugsnummer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            _tlpAbrechnugsnummer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tlpAbrechnugsnummer.Controls.Add(_lblAbrechnugsnummerPrefix, 0, 0);
            _tlpAbrechnugsnummer.Controls.Add(_lblAbrechnugsnummerSuffix, 0, 1);
            _tlpAbrechnugsnummer.Controls.Add(_txtAbrechnungPrefix, 1, 0);
            _tlpAbrechnugsnummer.Controls.Add(_txtAbrechnungSuffix, 1, 1);
            _tlpAbrechnugsnummer.Controls.Add(_txtPrefixSuffixInfo, 2, 2);
            _tlpAbrechnugsnummer.Controls.Add(_txtAbrechnugsnummerInfo, 2, 0);
            _tlpAbrechnugsnummer.Dock                            = DockStyle.Fill;
            _tlpAbrechnugsnummer.Location                        = new System.Drawing.Point(3, 16);
            _tlpAbrechnugsnummer.Margin                          = new Padding(0);
            _tlpAbrechnugsnummer.Name                            = "_tlpAbrechnugsnummer";
            _tlpAbrechnugsnummer.RowCount                        = 3;
            _tlpAbrechnugsnummer.RowStyles.Add(new RowStyle());
            _tlpAbrechnugsnummer.RowStyles.Add(new RowStyle());
            _tlpAbrechnugsnummer.RowStyles.Add(new RowStyle());
            _tlpAbrechnugsnummer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tlpAbrechnugsnummer.Size                            = new System.Drawing.Size(683, 127);
            _tlpAbrechnugsnummer.TabIndex= 7;
            // 
            // _lblAbrechnugsnummerPrefix
            // 
            _lblAbrechnugsnummerPrefix.AutoSize                  = true;
            _lblAbrechnugsnummerPrefix.Dock                      = DockStyle.Fill;
            _lblAbrechnugsnummerPrefix.Location                  = new System.Drawing.Point(3, 0);
            _lblAbrechnugsnummerPrefix.Name                      = "_lblAbrechnugsnummerPrefix";
            _lblAbrechnugsnummerPrefix.Size                      = new System.Drawing.Size(96, 26);
            _lblAbrechnugsnummerPrefix.TabIndex                  = 3;
            _lblAbrechnugsnummerPrefix.Text                      = @"Präfix:";
            _lblAbrechnugsnummerPrefix.TextAlign                 = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblAbrechnugsnummerSuffix
            // 
            _lblAbrechnugsnummerSuffix.AutoSize                  = true;
            _lblAbrechnugsnummerSuffix.Dock                      = DockStyle.Fill;
            _lblAbrechnugsnummerSuffix.Location                  = new System.Drawing.Point(3, 33);
            _lblAbrechnugsnummerSuffix.Margin                    = new Padding(3, 7, 3, 3);
            _lblAbrechnugsnummerSuffix.Name                      = "_lblAbrechnugsnummerSuffix";
            _lblAbrechnugsnummerSuffix.Size                      = new System.Drawing.Size(96, 66);
            _lblAbrechnugsnummerSuffix.TabIndex                  = 4;
            _lblAbrechnugsnummerSuffix.Text = @"Suffix:";
            // 
            // _txtAbrechnungPrefix
            // 
            _txtAbrechnungPrefix.Dock                            = DockStyle.Fill;
            _txtAbrechnungPrefix.Location                        = new System.Drawing.Point(105, 3);
            _txtAbrechnungPrefix.Name                            = "_txtAbrechnungPrefix";
            _txtAbrechnungPrefix.Size                            = new System.Drawing.Size(233, 20);
            _txtAbrechnungPrefix.TabIndex                        = 0;
            // 
            // _txtAbrechnungSuffix
            // 
            _txtAbrechnungSuffix.Dock                            = DockStyle.Fill;
            _txtAbrechnungSuffix.Location                        = new System.Drawing.Point(105, 29);
            _txtAbrechnungSuffix.Name                            = "_txtAbrechnungSuffix";
            _txtAbrechnungSuffix.Size                            = new System.Drawing.Size(233, 20);
            _txtAbrechnungSuffix.TabIndex                        = 1;
            // 
            // _txtPrefixSuffixInfo
            // 
            _txtPrefixSuffixInfo.BackColor                       = System.Drawing.SystemColors.Window;
            _txtPrefixSuffixInfo.BorderStyle                     = BorderStyle.None;
            _txtPrefixSuffixInfo.Dock                            = DockStyle.Top;
            _txtPrefixSuffixInfo.ForeColor                       = System.Drawing.Color.Red;
            _txtPrefixSuffixInfo.Location                        = new System.Drawing.Point(347, 108);
            _txtPrefixSuffixInfo.Margin                          = new Padding(6);
            _txtPrefixSuffixInfo.Name                            = "_txtPrefixSuffixInfo";
            _txtPrefixSuffixInfo.ReadOnly                        = true;
            _txtPrefixSuffixInfo.Size                            = new System.Drawing.Size(330, 13);
            _txtPrefixSuffixInfo.TabIndex                        = 5;
            _txtPrefixSuffixInfo.Visible                         = false;
            // 
            // _txtAbrechnugsnummerInfo
            // 
            _txtAbrechnugsnummerInfo.BackColor                   = System.Drawing.Color.White;
            _txtAbrechnugsnummerInfo.BorderStyle                 = BorderStyle.None;
            _txtAbrechnugsnummerInfo.Dock                        = DockStyle.Fill;
            _txtAbrechnugsnummerInfo.Location                    = new System.Drawing.Point(347, 6);
            _txtAbrechnugsnummerInfo.Margin                      = new Padding(6);
            _txtAbrechnugsnummerInfo.Multiline                   = true;
            _txtAbrechnugsnummerInfo.Name                        = "_txtAbrechnugsnummerInfo";
            _txtAbrechnugsnummerInfo.ReadOnly                    = true;
            _tlpAbrechnugsnummer.SetRowSpan(_txtAbrechnugsnummerInfo, 2);
            _txtAbrechnugsnummerInfo.Size                        = new System.Drawing.Size(330, 90);
            _txtAbrechnugsnummerInfo.TabIndex                    = 2;
            // 
            // _grbBestandserfassung
            // 
            _grbBestandserfassung.Controls.Add(_bestandserfassungView);
            _grbBestandserfassung.Dock                           = DockStyle.Fill;
            _grbBestandserfassung.Location                       = new System.Drawing.Point(3, 261);
            _grbBestandserfassung.Name                           = "_grbBestandserfassung";
            _grbBestandserfassung.Size                           = new System.Drawing.Size(689, 100);
            _grbBestandserfassung.TabIndex                       = 3;
            _grbBestandserfassung.TabStop                        = false;
            _grbBestandserfassung.Text = @"Modus der Bestandserfassung";
            // 
            // _bestandserfassungView
            // 
            _bestandserfassungView.BestandserfassungInfo = "";
            _bestandserfassungView.Datasource = null;
            _bestandserfassungView.Dock = DockStyle.Fill;
            _bestandserfassungView.Location = new System.Drawing.Point(3, 16);
            _bestandserfassungView.Name                          = "_bestandserfassungView";
            _bestandserfassungView.Size = new System.Drawing.Size(683, 81);
            _bestandserfassungView.TabIndex = 0;
            AutoScaleDimensions                                  = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode                                        = AutoScaleMode.Font;
            AutoSize                                             = true;
            Controls.Add(_tlpMain);
            Name                                                 = "AbrechnungView";
            Size                                                 = new System.Drawing.Size(695, 439);
            _tlpMain.ResumeLayout(false);
            _tlpMain.PerformLayout();
            _grbAbrechnungszeitraum.ResumeLayout(false);
            _grbAbrechnungsnummer.ResumeLayout(false);
            _grbAbrechnungsnummer.PerformLayout();
            _tlpAbrechnugsnummer.ResumeLayout(false);
            _tlpAbrechnugsnummer.PerformLayout();
            _grbBestandserfassung.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
