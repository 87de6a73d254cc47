/*
 * A user control that edits one cylatroSendungsdatenimportvorlage through text boxes, combo boxes
 * and numeric fields. The constructor builds the controls first. It then hands each pairing of a
 * DataSource property, a private view property and its control to a SimpleObjectBinder that uses
 * the error provider. The numeric view setters clamp incoming values into each control's range.
 * The preview button passes the current DataSource to the ActionVorschau callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.ImportExport.SendungsdatenImport
{
    /// <summary>
    /// Editing panel for a single cylatroSendungsdatenimportvorlage: general fields, delimiter,
    /// date format, header rows, four column positions and a preview button.
    /// </summary>
    internal class VorlagenDetails : privaNix.cylatroUserControl
    {
        /// <summary>
        /// DataSource has no backing field of its own; both of its accessors read and write this
        /// binder.
        /// </summary>
        private readonly SimpleObjectBinder<cylatroSendungsdatenimportvorlage> observer;

        /// <summary>
        /// Set by the hosting code; while it is null, clicking the preview button does nothing.
        /// </summary>
        public Action<cylatroSendungsdatenimportvorlage> ActionVorschau;

        /// <summary>
        /// Owns the errorProvider and is disposed together with it in Dispose.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxAllgemein;
        private TableLayoutPanel tableLayoutPanelAllgemein;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelBeschreibung;
        private TextBox textBoxBeschreibung;
        private ErrorProvider errorProvider;
        private GroupBox groupBoxImport;
        private TableLayoutPanel tableLayoutPanelFormat;
        private TableLayoutPanel tableLayoutPanelTrennzeichen;
        private Label labelTrennzeichen;
        private Label labelKopfzeilen;
        private NumericUpDown numericKopfzeilen;
        private ComboBox comboBoxTrennzeichen;
        private TableLayoutPanel tableLayoutPanelDatumsFormat;
        private Label labelDatumsFormat;
        private ComboBox comboBoxDatumsFormat;
        private TableLayoutPanel tableLayoutPanelImport;
        private GroupBox groupBoxFormat;
        private GroupBox groupBoxSpalten;
        private TableLayoutPanel tableLayoutPanelSpalten;
        private Label labelSpalteId;
        private Label labelSpalteTrackingNummer;
        private Label labelSpalteVersandDatum;
        private Label labelSpalteVersandInfo;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonVorschau;
        private NumericUpDown numericSpalteId;
        private NumericUpDown numericSpalteTrackingNummer;
        private NumericUpDown numericSpalteVersandDatum;
        private NumericUpDown numericSpalteVersandInfo;

        public cylatroSendungsdatenimportvorlage DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return observer.DataSource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { observer.DataSource = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VorlagenDetails()
        {
            // Must come first, because the binder and every Bind call below receive control
            // references that are null until InitializeComponent has created them.
            InitializeComponent();

            observer = new SimpleObjectBinder<cylatroSendungsdatenimportvorlage>(this, errorProvider);
            // The second lambda names a private property of this control that reads or writes the
            // widget, so the binder never touches the widget's Text or Value directly.
            observer.Bind(() => DataSource.cName, () => cName, textBoxName);
            observer.Bind(() => DataSource.cBeschreibung, () => cBeschreibung, textBoxBeschreibung);
            observer.Bind(() => DataSource.cDatumsFormat, () => cDatumsFormat, comboBoxDatumsFormat);
            observer.Bind(() => DataSource.cTrennzeichen, () => cTrennzeichen, comboBoxTrennzeichen);
            observer.Bind(() => DataSource.nKopfzeilen, () => nKopfzeilen, numericKopfzeilen);

            observer.Bind(() => DataSource.nSpalteId, () => nSpalteId, numericSpalteId);
            observer.Bind(() => DataSource.nSpalteVersandDatum, () => nSpalteVersandDatum, numericSpalteVersandDatum);
            // The model property is nSpalteVersandInfo, while the view property is
            // nSpalteVersandInformationen; both end at numericSpalteVersandInfo.
            observer.Bind(() => DataSource.nSpalteVersandInfo, () => nSpalteVersandInformationen, numericSpalteVersandInfo);
            observer.Bind(() => DataSource.nSpalteTrackingNummer, () => nSpalteTrackingNummer, numericSpalteTrackingNummer);
        }

        private string cName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return textBoxName.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { textBoxName.Text = value; }
        }

        private string cBeschreibung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return textBoxBeschreibung.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { textBoxBeschreibung.Text = value; }
        }

        private string cDatumsFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return comboBoxDatumsFormat.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { comboBoxDatumsFormat.Text = value; }
        }

        private string cTrennzeichen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return comboBoxTrennzeichen.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { comboBoxTrennzeichen.Text = value; }
        }

        /// <summary>
        /// numericKopfzeilen keeps the NumericUpDown default range of 0 to 100, because
        /// InitializeComponent sets neither Minimum nor Maximum for it.
        /// </summary>
        private int nKopfzeilen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int) numericKopfzeilen.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetNumericValue(numericKopfzeilen, value); }
        }

        /// <summary>
        /// The four column fields start at Minimum 1 and Value 1, so a stored 0 is shown as 1 after
        /// clamping.
        /// </summary>
        private int nSpalteId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int) numericSpalteId.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetNumericValue(numericSpalteId, value); }
        }

        private int nSpalteVersandDatum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int) numericSpalteVersandDatum.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetNumericValue(numericSpalteVersandDatum, value); }
        }

        private int nSpalteVersandInformationen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int) numericSpalteVersandInfo.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetNumericValue(numericSpalteVersandInfo, value); }
        }

        private int nSpalteTrackingNummer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int) numericSpalteTrackingNummer.Value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetNumericValue(numericSpalteTrackingNummer, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNumericValue(NumericUpDown c, int e)
        {
            // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
            // Minimum..Maximum, so the int is clamped first; with Minimum 1 and Maximum 100, 0
            // becomes 1 and 250 becomes 100.
            c.Value = Math.Min(c.Maximum, Math.Max(c.Minimum, e));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VorschauButton_Click(object c, EventArgs e)
        {
            // Guards against an unset callback so the click is simply ignored.
            if (ActionVorschau != null)
            {
                // Passes the object the binder currently holds.
                ActionVorschau(DataSource);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a general group (name, description) above an import group holding format
        /// settings, column positions and the button row. The only event wired here is the preview
        /// button's Click handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxAllgemein = new GroupBox();
            tableLayoutPanelAllgemein = new TableLayoutPanel();
            labelName = new Label();
            textBoxName = new TextBox();
            labelBeschreibung = new Label();
            textBoxBeschreibung = new TextBox();
            groupBoxImport = new GroupBox();
            tableLayoutPanelImport = new TableLayoutPanel();
            groupBoxFormat = new GroupBox();
            tableLayoutPanelFormat = new TableLayoutPanel();
            tableLayoutPanelTrennzeichen = new TableLayoutPanel();
            labelTrennzeichen = new Label();
            labelKopfzeilen = new Label();
            numericKopfzeilen = new NumericUpDown();
            comboBoxTrennzeichen = new ComboBox();
            tableLayoutPanelDatumsFormat = new TableLayoutPanel();
            labelDatumsFormat = new Label();
            comboBoxDatumsFormat = new ComboBox();
            groupBoxSpalten = new GroupBox();
            tableLayoutPanelSpalten = new TableLayoutPanel();
            labelSpalteId = new Label();
            labelSpalteTrackingNummer = new Label();
            labelSpalteVersandDatum = new Label();
            labelSpalteVersandInfo = new Label();
            numericSpalteId = new NumericUpDown();
            numericSpalteTrackingNummer = new NumericUpDown();
            numericSpalteVersandDatum = new NumericUpDown();
            numericSpalteVersandInfo = new NumericUpDown();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            buttonVorschau = new Button();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxAllgemein.SuspendLayout();
            tableLayoutPanelAllgemein.SuspendLayout();
            groupBoxImport.SuspendLayout();
            tableLayoutPanelImport.SuspendLayout();
            groupBoxFormat.SuspendLayout();
            tableLayoutPanelFormat.SuspendLayout();
            tableLayoutPanelTrennzeichen.SuspendLayout();
            ((ISupportInitialize) numericKopfzeilen).BeginInit();
            tableLayoutPanelDatumsFormat.SuspendLayout();
            groupBoxSpalten.SuspendLayout();
            tableLayoutPanelSpalten.SuspendLayout();
            ((ISupportInitialize) numericSpalteId).BeginInit();
            ((ISupportInitialize) numericSpalteTrackingNummer).BeginInit();
            ((ISupportInitialize) numericSpalteVersandDatum).BeginInit();
            ((ISupportInitialize) numericSpalteVersandInfo).BeginInit();
            flowLayoutPanelButtons.SuspendLayout();
            ((ISupportInitialize) errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.ColumnCount = 1;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(groupBoxAllgemein, 0, 0);
            tableLayoutPanelMain.Controls.Add(groupBoxImport, 0, 1);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "";
            tableLayoutPanelMain.RowCount = 3;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Size = new Size(694, 468);
            tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBoxAllgemein
            // 
            groupBoxAllgemein.AutoSize = true;
            groupBoxAllgemein.Controls.Add(tableLayoutPanelAllgemein);
            groupBoxAllgemein.Dock = DockStyle.Fill;
            groupBoxAllgemein.Location = new Point(3, 3);
            groupBoxAllgemein.Name = "";
            groupBoxAllgemein.Size = new Size(688, 71);
            groupBoxAllgemein.TabIndex = 0;
            groupBoxAllgemein.TabStop = false;
            groupBoxAllgemein.Text = "";
            // 
            // tableLayoutPanelAllgemein
            // 
            tableLayoutPanelAllgemein.AutoSize = true;
            tableLayoutPanelAllgemein.ColumnCount = 2;
            tableLayoutPanelAllgemein.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanelAllgemein.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelAllgemein.Controls.Add(labelName, 0, 0);
            tableLayoutPanelAllgemein.Controls.Add(textBoxName, 1, 0);
            tableLayoutPanelAllgemein.Controls.Add(labelBeschreibung, 0, 1);
            tableLayoutPanelAllgemein.Controls.Add(textBoxBeschreibung, 1, 1);
            tableLayoutPanelAllgemein.Dock = DockStyle.Fill;
            tableLayoutPanelAllgemein.Location = new Point(3, 16);
            tableLayoutPanelAllgemein.Name = "";
            tableLayoutPanelAllgemein.RowCount = 2;
            tableLayoutPanelAllgemein.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelAllgemein.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelAllgemein.Size = new Size(682, 52);
            tableLayoutPanelAllgemein.TabIndex = 0;
            // 
            // labelName
            // 
            labelName.AutoSize = true;
            labelName.Dock = DockStyle.Fill;
            labelName.Location = new Point(3, 0);
            labelName.Name = "";
            labelName.Size = new Size(114, 26);
            labelName.TabIndex = 0;
            labelName.Text = "";
            labelName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxName
            // 
            textBoxName.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(textBoxName, -25);
            textBoxName.Location = new Point(123, 3);
            textBoxName.Name = "";
            textBoxName.Size = new Size(556, 20);
            textBoxName.TabIndex = 1;
            // 
            // labelBeschreibung
            // 
            labelBeschreibung.AutoSize = true;
            labelBeschreibung.Dock = DockStyle.Fill;
            labelBeschreibung.Location = new Point(3, 26);
            labelBeschreibung.Name = "";
            labelBeschreibung.Size = new Size(114, 26);
            labelBeschreibung.TabIndex = 2;
            labelBeschreibung.Text = "";
            labelBeschreibung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxBeschreibung
            // 
            textBoxBeschreibung.Dock = DockStyle.Fill;
            errorProvider.SetIconPadding(textBoxBeschreibung, -25);
            textBoxBeschreibung.Location = new Point(123, 29);
            textBoxBeschreibung.Name = "";
            textBoxBeschreibung.Size = new Size(556, 20);
            textBoxBeschreibung.TabIndex = 3;
            // 
            // groupBoxImport
            // 
            groupBoxImport.AutoSize = true;
            groupBoxImport.Controls.Add(tableLayoutPanelImport);
            groupBoxImport.Dock = DockStyle.Fill;
            groupBoxImport.Location = new Point(3, 80);
            groupBoxImport.Name = "";
            groupBoxImport.Size = new Size(688, 262);
            groupBoxImport.TabIndex = 1;
            groupBoxImport.TabStop = false;
            groupBoxImport.Text = "";
            // 
            // tableLayoutPanelImport
            // 
            tableLayoutPanelImport.AutoSize = true;
            tableLayoutPanelImport.ColumnCount = 1;
            tableLayoutPanelImport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelImport.Controls.Add(groupBoxFormat, 0, 0);
            tableLayoutPanelImport.Controls.Add(groupBoxSpalten, 0, 1);
            tableLayoutPanelImport.Controls.Add(flowLayoutPanelButtons, 0, 2);
            tableLayoutPanelImport.Dock = DockStyle.Fill;
            tableLayoutPanelImport.Location = new Point(3, 16);
            tableLayoutPanelImport.Name = "";
            tableLayoutPanelImport.RowCount = 3;
            tableLayoutPanelImport.RowStyles.Add(new RowStyle());
            tableLayoutPanelImport.RowStyles.Add(new RowStyle());
            tableLayoutPanelImport.RowStyles.Add(new RowStyle());
            tableLayoutPanelImport.Size = new Size(682, 243);
            tableLayoutPanelImport.TabIndex = 0;
            // 
            // groupBoxFormat
            // 
            groupBoxFormat.AutoSize = true;
            groupBoxFormat.Controls.Add(tableLayoutPanelFormat);
            groupBoxFormat.Dock = DockStyle.Fill;
            groupBoxFormat.Location = new Point(3, 3);
            groupBoxFormat.Name = "";
            groupBoxFormat.Size = new Size(676, 73);
            groupBoxFormat.TabIndex = 0;
            groupBoxFormat.TabStop = false;
            groupBoxFormat.Text = "";
            // 
            // tableLayoutPanelFormat
            // 
            tableLayoutPanelFormat.AutoSize = true;
            tableLayoutPanelFormat.ColumnCount = 2;
            tableLayoutPanelFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelFormat.Controls.Add(tableLayoutPanelTrennzeichen, 0, 0);
            tableLayoutPanelFormat.Controls.Add(tableLayoutPanelDatumsFormat, 1, 0);
            tableLayoutPanelFormat.Dock = DockStyle.Fill;
            tableLayoutPanelFormat.Location = new Point(3, 16);
            tableLayoutPanelFormat.Name = "";
            tableLayoutPanelFormat.RowCount = 1;
            tableLayoutPanelFormat.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelFormat.Size = new Size(670, 54);
            tableLayoutPanelFormat.TabIndex = 0;
            // 
            // tableLayoutPanelTrennzeichen
            // 
            tableLayoutPanelTrennzeichen.AutoSize = true;
            tableLayoutPanelTrennzeichen.ColumnCount = 2;
            tableLayoutPanelTrennzeichen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.5F));
            tableLayoutPanelTrennzeichen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.5F));
            tableLayoutPanelTrennzeichen.Controls.Add(labelTrennzeichen, 0, 0);
            tableLayoutPanelTrennzeichen.Controls.Add(labelKopfzeilen, 0, 1);
            tableLayoutPanelTrennzeichen.Controls.Add(numericKopfzeilen, 1, 1);
            tableLayoutPanelTrennzeichen.Controls.Add(comboBoxTrennzeichen, 1, 0);
            tableLayoutPanelTrennzeichen.Dock = DockStyle.Fill;
            tableLayoutPanelTrennzeichen.Location = new Point(0, 0);
            tableLayoutPanelTrennzeichen.Margin = new Padding(0);
            tableLayoutPanelTrennzeichen.Name = "";
            tableLayoutPanelTrennzeichen.RowCount = 2;
            tableLayoutPanelTrennzeichen.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelTrennzeichen.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelTrennzeichen.Size = new Size(335, 54);
            tableLayoutPanelTrennzeichen.TabIndex = 0;
            // 
            // labelTrennzeichen
            // 
            labelTrennzeichen.AutoSize = true;
            labelTrennzeichen.Dock = DockStyle.Fill;
            labelTrennzeichen.Location = new Point(3, 0);
            labelTrennzeichen.Name = "";
            labelTrennzeichen.Size = new Size(119, 27);
            labelTrennzeichen.TabIndex = 0;
            labelTrennzeichen.Text = "";
            labelTrennzeichen.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelKopfzeilen
            // 
            labelKopfzeilen.AutoSize = true;
            labelKopfzeilen.Dock = DockStyle.Fill;
            labelKopfzeilen.Location = new Point(3, 27);
            labelKopfzeilen.Name = "";
            labelKopfzeilen.Size = new Size(119, 27);
            labelKopfzeilen.TabIndex = 2;
            labelKopfzeilen.Text = "";
            labelKopfzeilen.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericKopfzeilen
            // 
            numericKopfzeilen.Dock = DockStyle.Fill;
            numericKopfzeilen.Location = new Point(128, 30);
            numericKopfzeilen.Name = "";
            numericKopfzeilen.Size = new Size(204, 20);
            numericKopfzeilen.TabIndex = 3;
            // 
            // comboBoxTrennzeichen
            // 
            comboBoxTrennzeichen.Dock = DockStyle.Fill;
            comboBoxTrennzeichen.FormattingEnabled = true;
            comboBoxTrennzeichen.Items.AddRange(new object[] { "", "", "", "" });
            comboBoxTrennzeichen.Location = new Point(128, 3);
            comboBoxTrennzeichen.Name = "";
            comboBoxTrennzeichen.Size = new Size(204, 21);
            comboBoxTrennzeichen.TabIndex = 4;
            // 
            // tableLayoutPanelDatumsFormat
            // 
            tableLayoutPanelDatumsFormat.AutoSize = true;
            tableLayoutPanelDatumsFormat.ColumnCount = 2;
            tableLayoutPanelDatumsFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.5F));
            tableLayoutPanelDatumsFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.5F));
            tableLayoutPanelDatumsFormat.Controls.Add(labelDatumsFormat, 0, 0);
            tableLayoutPanelDatumsFormat.Controls.Add(comboBoxDatumsFormat, 1, 0);
            tableLayoutPanelDatumsFormat.Dock = DockStyle.Fill;
            tableLayoutPanelDatumsFormat.Location = new Point(335, 0);
            tableLayoutPanelDatumsFormat.Margin = new Padding(0);
            tableLayoutPanelDatumsFormat.Name = "";
            tableLayoutPanelDatumsFormat.RowCount = 2;
            tableLayoutPanelDatumsFormat.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelDatumsFormat.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanelDatumsFormat.Size = new Size(335, 54);
            tableLayoutPanelDatumsFormat.TabIndex = 1;
            // 
            // labelDatumsFormat
            // 
            labelDatumsFormat.AutoSize = true;
            labelDatumsFormat.Dock = DockStyle.Fill;
            labelDatumsFormat.Location = new Point(3, 0);
            labelDatumsFormat.Name = "";
            labelDatumsFormat.Size = new Size(119, 27);
            labelDatumsFormat.TabIndex = 0;
            labelDatumsFormat.Text = "";
            labelDatumsFormat.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBoxDatumsFormat
            // 
            comboBoxDatumsFormat.Dock = DockStyle.Fill;
            comboBoxDatumsFormat.FormattingEnabled = true;
            comboBoxDatumsFormat.Items.AddRange(new object[] { "", "", "", "" });
            comboBoxDatumsFormat.Location = new Point(128, 3);
            comboBoxDatumsFormat.Name = "";
            comboBoxDatumsFormat.Size = new Size(204, 21);
            comboBoxDatumsFormat.TabIndex = 1;
            // 
            // groupBoxSpalten
            // 
            groupBoxSpalten.AutoSize = true;
            groupBoxSpalten.Controls.Add(tableLayoutPanelSpalten);
            groupBoxSpalten.Dock = DockStyle.Fill;
            groupBoxSpalten.Location = new Point(3, 82);
            groupBoxSpalten.Name = "";
            groupBoxSpalten.Size = new Size(676, 123);
            groupBoxSpalten.TabIndex = 1;
            groupBoxSpalten.TabStop = false;
            groupBoxSpalten.Text = "";
            // 
            // tableLayoutPanelSpalten
            // 
            tableLayoutPanelSpalten.AutoSize = true;
            tableLayoutPanelSpalten.ColumnCount = 2;
            tableLayoutPanelSpalten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpalten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanelSpalten.Controls.Add(labelSpalteId, 0, 0);
            tableLayoutPanelSpalten.Controls.Add(labelSpalteTrackingNummer, 0, 1);
            tableLayoutPanelSpalten.Controls.Add(labelSpalteVersandDatum, 0, 2);
            tableLayoutPanelSpalten.Controls.Add(labelSpalteVersandInfo, 0, 3);
            tableLayoutPanelSpalten.Controls.Add(numericSpalteId, 1, 0);
            tableLayoutPanelSpalten.Controls.Add(numericSpalteTrackingNummer, 1, 1);
            tableLayoutPanelSpalten.Controls.Add(numericSpalteVersandDatum, 1, 2);
            tableLayoutPanelSpalten.Controls.Add(numericSpalteVersandInfo, 1, 3);
            tableLayoutPanelSpalten.Dock = DockStyle.Fill;
            tableLayoutPanelSpalten.Location = new Point(3, 16);
            tableLayoutPanelSpalten.Name = "";
            tableLayoutPanelSpalten.RowCount = 4;
            tableLayoutPanelSpalten.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpalten.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpalten.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpalten.RowStyles.Add(new RowStyle());
            tableLayoutPanelSpalten.Size = new Size(670, 104);
            tableLayoutPanelSpalten.TabIndex = 0;
            // 
            // labelSpalteId
            // 
            labelSpalteId.AutoSize = true;
            labelSpalteId.Dock = DockStyle.Fill;
            labelSpalteId.Location = new Point(3, 0);
            labelSpalteId.Name = "";
            labelSpalteId.Size = new Size(329, 26);
            labelSpalteId.TabIndex = 0;
            labelSpalteId.Text = "";
            labelSpalteId.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSpalteTrackingNummer
            // 
            labelSpalteTrackingNummer.AutoSize = true;
            labelSpalteTrackingNummer.Dock = DockStyle.Fill;
            labelSpalteTrackingNummer.Location = new Point(3, 26);
            labelSpalteTrackingNummer.Name = "";
            labelSpalteTrackingNummer.Size = new Size(329, 26);
            labelSpalteTrackingNummer.TabIndex = 2;
            labelSpalteTrackingNummer.Text = "";
            labelSpalteTrackingNummer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSpalteVersandDatum
            // 
            labelSpalteVersandDatum.AutoSize = true;
            labelSpalteVersandDatum.Dock = DockStyle.Fill;
            labelSpalteVersandDatum.Location = new Point(3, 52);
            labelSpalteVersandDatum.Name = "";
            labelSpalteVersandDatum.Size = new Size(329, 26);
            labelSpalteVersandDatum.TabIndex = 4;
            labelSpalteVersandDatum.Text = "";
            labelSpalteVersandDatum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelSpalteVersandInfo
            // 
            labelSpalteVersandInfo.AutoSize = true;
            labelSpalteVersandInfo.Dock = DockStyle.Fill;
            labelSpalteVersandInfo.Location = new Point(3, 78);
            labelSpalteVersandInfo.Name = "";
            labelSpalteVersandInfo.Size = new Size(329, 26);
            labelSpalteVersandInfo.TabIndex = 6;
            labelSpalteVersandInfo.Text = "";
            labelSpalteVersandInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericSpalteId
            // 
            numericSpalteId.Location = new Point(338, 3);
            numericSpalteId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericSpalteId.Name = "";
            numericSpalteId.Size = new Size(120, 20);
            numericSpalteId.TabIndex = 7;
            numericSpalteId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericSpalteTrackingNummer
            // 
            numericSpalteTrackingNummer.Location = new Point(338, 29);
            numericSpalteTrackingNummer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericSpalteTrackingNummer.Name = "";
            numericSpalteTrackingNummer.Size = new Size(120, 20);
            numericSpalteTrackingNummer.TabIndex = 8;
            numericSpalteTrackingNummer.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericSpalteVersandDatum
            // 
            numericSpalteVersandDatum.Location = new Point(338, 55);
            numericSpalteVersandDatum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericSpalteVersandDatum.Name = "";
            numericSpalteVersandDatum.Size = new Size(120, 20);
            numericSpalteVersandDatum.TabIndex = 9;
            numericSpalteVersandDatum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericSpalteVersandInfo
            // 
            numericSpalteVersandInfo.Location = new Point(338, 81);
            numericSpalteVersandInfo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericSpalteVersandInfo.Name = "";
            numericSpalteVersandInfo.Size = new Size(120, 20);
            numericSpalteVersandInfo.TabIndex = 10;
            numericSpalteVersandInfo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // flowLayoutPanelButtons
            // 
            flowLayoutPanelButtons.AutoSize = true;
            flowLayoutPanelButtons.Controls.Add(buttonVorschau);
            flowLayoutPanelButtons.Dock = DockStyle.Top;
            flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelButtons.Location = new Point(3, 211);
            flowLayoutPanelButtons.Name = "";
            flowLayoutPanelButtons.Size = new Size(676, 29);
            flowLayoutPanelButtons.TabIndex = 2;
            // 
            // buttonVorschau
            // 
            buttonVorschau.AutoSize = true;
            buttonVorschau.Location = new Point(598, 3);
            buttonVorschau.Name = "";
            buttonVorschau.Size = new Size(75, 23);
            buttonVorschau.TabIndex = 0;
            buttonVorschau.Text = "";
            buttonVorschau.UseVisualStyleBackColor = true;
            buttonVorschau.Click += new EventHandler(VorschauButton_Click);
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // VorlagenDetails
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Name = "";
            Size = new Size(694, 468);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxAllgemein.ResumeLayout(false);
            groupBoxAllgemein.PerformLayout();
            tableLayoutPanelAllgemein.ResumeLayout(false);
            tableLayoutPanelAllgemein.PerformLayout();
            groupBoxImport.ResumeLayout(false);
            groupBoxImport.PerformLayout();
            tableLayoutPanelImport.ResumeLayout(false);
            tableLayoutPanelImport.PerformLayout();
            groupBoxFormat.ResumeLayout(false);
            groupBoxFormat.PerformLayout();
            tableLayoutPanelFormat.ResumeLayout(false);
            tableLayoutPanelFormat.PerformLayout();
            tableLayoutPanelTrennzeichen.ResumeLayout(false);
            tableLayoutPanelTrennzeichen.PerformLayout();
            ((ISupportInitialize) numericKopfzeilen).EndInit();
            tableLayoutPanelDatumsFormat.ResumeLayout(false);
            tableLayoutPanelDatumsFormat.PerformLayout();
            groupBoxSpalten.ResumeLayout(false);
            groupBoxSpalten.PerformLayout();
            tableLayoutPanelSpalten.ResumeLayout(false);
            tableLayoutPanelSpalten.PerformLayout();
            ((ISupportInitialize) numericSpalteId).EndInit();
            ((ISupportInitialize) numericSpalteTrackingNummer).EndInit();
            ((ISupportInitialize) numericSpalteVersandDatum).EndInit();
            ((ISupportInitialize) numericSpalteVersandInfo).EndInit();
            flowLayoutPanelButtons.ResumeLayout(false);
            flowLayoutPanelButtons.PerformLayout();
            ((ISupportInitialize) errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
