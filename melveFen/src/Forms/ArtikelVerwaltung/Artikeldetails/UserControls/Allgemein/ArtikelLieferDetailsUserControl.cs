/*
 * Shows the delivery details of a jallaZa record: two numeric text boxes and a drop-down list of
 * cylatroLieferstatus entries inside a group box. The constructor first builds the controls, then
 * creates a SimpleObjectBinder over this control and its ErrorProvider and registers every
 * binding. Records are then assigned through DataSource, which passes them to the binder. The
 * numeric fields are written with four decimals and read back as doubles.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using privaNix;
using prireTec.classes.solsaTec;
using melveFen.Forms.Binder;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    public class ArtikelLieferDetailsUserControl : cylatroUserControl
    {
        /// <summary>
        /// Created once in the constructor and shared by DataSource and BindValuesToControls; it
        /// reports to the control's ErrorProvider.
        /// </summary>
        private SimpleObjectBinder<jallaZa> _binder;
        private const string DefaultValue = "0.0000";
        /// <summary>
        /// A null Lieferstatus maps to an empty string key, so an unset status has a stable entry.
        /// </summary>
        private readonly ComboBoxBindingHelper<cylatroLieferstatus, string> _lieferstatusComboBoxBindingHelper = new ComboBoxBindingHelper<cylatroLieferstatus, string>(c => c == null ? "" : c.cName);

        private IContainer components;
        private GroupBox LieferDetailsGroupBox;
        private TableLayoutPanel LieferDetailsTableLayoutPanel;
        private Label MindestabnahmeLabel;
        private Label AbnahmeintervallLabel;
        private Label LieferstatusLabel;
        private ComboBox LieferstatusComboBox;
        private TextBox MindestabnahmeTextBox;
        private TextBox AbnahmeintervallTextBox;
        private ErrorProvider errorProvider;

        public ArtikelLieferDetailsUserControl()
        {
            InitializeComponent();
            // DesignMode is still false inside the constructor, so this check does not keep the
            // binder from being created at design time.
            if (DesignMode)
            {
                return;
            }

            // This must run before BindValuesToControls, because every Bind call goes through
            // _binder.
            _binder = new SimpleObjectBinder<jallaZa>(this, errorProvider);
            BindValuesToControls();
        }

        public jallaZa DataSource
        {
            // Reading this before the constructor has created the binder throws a
            // NullReferenceException.
            get { return _binder.DataSource; }
            set { _binder.DataSource = value; }
        }

        internal double Mindestabnahme
        {
            get { return DoubleFromControl(MindestabnahmeTextBox); }
            // Four decimals keep the display matching DefaultValue, e.g. 2.5 shows as "2.5000".
            set { MindestabnahmeTextBox.Text = value.ToString("0.0000"); }
        }

        internal double Abnahmeintervall
        {
            get { return DoubleFromControl(AbnahmeintervallTextBox); }
            // Same four-decimal format as Mindestabnahme, e.g. 3 shows as "3.0000".
            set { AbnahmeintervallTextBox.Text = (value).ToString("0.0000"); }
        }

        private void BindValuesToControls()
        {
            // The binder pairs each record property with the control's parsed value; the getters
            // read back through DoubleFromControl.
            _binder.Bind(() => DataSource.nMindestbestellmaenge, () => Mindestabnahme, MindestabnahmeTextBox);
            _binder.Bind(() => DataSource.fAbnahmeintervall, () => Abnahmeintervall, AbnahmeintervallTextBox);

            // The value given to the helper is the cName of its currently selected status.
            _lieferstatusComboBoxBindingHelper.Bind(LieferstatusComboBox, () => _lieferstatusComboBoxBindingHelper.SelectedItem.cName);
        }

        private double DoubleFromControl(TextBox c)
        {
            double d = 0;
            // TryParse leaves d at 0 on empty or unparsable text, so a blank or invalid field
            // reads as 0 rather than failing; it parses with the current culture.
            double.TryParse(c.Text, out d);
            return d;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it releases the provider too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table, labels on the left and inputs on the right, inside a group
        /// box that fills the control; layout is suspended while the controls are set up and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            LieferDetailsGroupBox = new GroupBox();
            LieferDetailsTableLayoutPanel = new TableLayoutPanel();
            MindestabnahmeLabel = new Label();
            AbnahmeintervallLabel = new Label();
            LieferstatusLabel = new Label();
            LieferstatusComboBox = new ComboBox();
            MindestabnahmeTextBox = new TextBox();
            AbnahmeintervallTextBox = new TextBox();
            errorProvider = new ErrorProvider(components);
            LieferDetailsGroupBox.SuspendLayout();
            LieferDetailsTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            LieferDetailsGroupBox.AutoSize = true;
            LieferDetailsGroupBox.Controls.Add(LieferDetailsTableLayoutPanel);
            LieferDetailsGroupBox.Dock = DockStyle.Fill;
            LieferDetailsGroupBox.Location = new Point(0, 0);
            LieferDetailsGroupBox.Name = "LieferDetailsGroupBox";
            LieferDetailsGroupBox.Size = new Size(153, 98);
            LieferDetailsGroupBox.TabIndex = 0;
            LieferDetailsGroupBox.TabStop = false;
            LieferDetailsGroupBox.Text = "Lieferdetails";

            LieferDetailsTableLayoutPanel.AutoSize = true;
            LieferDetailsTableLayoutPanel.ColumnCount = 2;
            LieferDetailsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            LieferDetailsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            LieferDetailsTableLayoutPanel.Controls.Add(MindestabnahmeLabel, 0, 0);
            LieferDetailsTableLayoutPanel.Controls.Add(AbnahmeintervallLabel, 0, 1);
            LieferDetailsTableLayoutPanel.Controls.Add(LieferstatusLabel, 0, 2);
            LieferDetailsTableLayoutPanel.Controls.Add(LieferstatusComboBox, 1, 2);
            LieferDetailsTableLayoutPanel.Controls.Add(MindestabnahmeTextBox, 1, 0);
            LieferDetailsTableLayoutPanel.Controls.Add(AbnahmeintervallTextBox, 1, 1);
            LieferDetailsTableLayoutPanel.Dock = DockStyle.Fill;
            LieferDetailsTableLayoutPanel.Location = new Point(3, 16);
            LieferDetailsTableLayoutPanel.Name = "LieferDetailsTableLayoutPanel";
            LieferDetailsTableLayoutPanel.RowCount = 4;
            LieferDetailsTableLayoutPanel.RowStyles.Add(new RowStyle());
            LieferDetailsTableLayoutPanel.RowStyles.Add(new RowStyle());
            LieferDetailsTableLayoutPanel.RowStyles.Add(new RowStyle());
            LieferDetailsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            LieferDetailsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            LieferDetailsTableLayoutPanel.Size = new Size(147, 79);
            LieferDetailsTableLayoutPanel.TabIndex = 0;

            MindestabnahmeLabel.AutoSize = true;
            MindestabnahmeLabel.Dock = DockStyle.Fill;
            MindestabnahmeLabel.Location = new Point(3, 0);
            MindestabnahmeLabel.Name = "MindestabnahmeLabel";
            MindestabnahmeLabel.Size = new Size(91, 26);
            MindestabnahmeLabel.TabIndex = 1;
            MindestabnahmeLabel.Text = "Mindestabnahme:";
            MindestabnahmeLabel.TextAlign = ContentAlignment.MiddleRight;

            AbnahmeintervallLabel.AutoSize = true;
            AbnahmeintervallLabel.Dock = DockStyle.Fill;
            AbnahmeintervallLabel.Location = new Point(3, 26);
            AbnahmeintervallLabel.Name = "AbnahmeintervallLabel";
            AbnahmeintervallLabel.Size = new Size(91, 26);
            AbnahmeintervallLabel.TabIndex = 2;
            AbnahmeintervallLabel.Text = "Abnahmeintervall:";
            AbnahmeintervallLabel.TextAlign = ContentAlignment.MiddleRight;

            LieferstatusLabel.AutoSize = true;
            LieferstatusLabel.Dock = DockStyle.Fill;
            LieferstatusLabel.Location = new Point(3, 52);
            LieferstatusLabel.Name = "LieferstatusLabel";
            LieferstatusLabel.Size = new Size(91, 27);
            LieferstatusLabel.TabIndex = 3;
            LieferstatusLabel.Text = "Lieferstatus:";
            LieferstatusLabel.TextAlign = ContentAlignment.MiddleRight;

            LieferstatusComboBox.Dock = DockStyle.Fill;
            LieferstatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LieferstatusComboBox.FormattingEnabled = true;
            LieferstatusComboBox.Location = new Point(100, 55);
            LieferstatusComboBox.Name = "LieferstatusComboBox";
            LieferstatusComboBox.Size = new Size(44, 21);
            LieferstatusComboBox.TabIndex = 3;

            MindestabnahmeTextBox.Dock = DockStyle.Fill;
            MindestabnahmeTextBox.Location = new Point(100, 3);
            MindestabnahmeTextBox.Name = "MindestabnahmeTextBox";
            MindestabnahmeTextBox.Size = new Size(44, 20);
            MindestabnahmeTextBox.TabIndex = 1;

            AbnahmeintervallTextBox.Dock = DockStyle.Fill;
            AbnahmeintervallTextBox.Location = new Point(100, 29);
            AbnahmeintervallTextBox.Name = "AbnahmeintervallTextBox";
            AbnahmeintervallTextBox.Size = new Size(44, 20);
            AbnahmeintervallTextBox.TabIndex = 2;

            errorProvider.ContainerControl = this;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(LieferDetailsGroupBox);
            Name = "ArtikelLieferDetailsUserControl";
            Size = new Size(153, 98);
            LieferDetailsGroupBox.ResumeLayout(false);
            LieferDetailsGroupBox.PerformLayout();
            LieferDetailsTableLayoutPanel.ResumeLayout(false);
            LieferDetailsTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
