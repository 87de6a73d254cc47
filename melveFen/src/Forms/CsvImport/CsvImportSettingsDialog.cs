/*
 * Shows and edits a CsvSettings object. Its comment, delimiter, escape and quote characters go
 * into editable combo boxes, and its encoding into a list box. Each time a field loses focus, the
 * fields are checked and the preview action fires. Four SimpleAction fields bound to footer
 * buttons are how the dialog signals outward; the code holding those actions calls back
 * ShowPreview, GetPreviewCount and SaveCsvSettings. SetError holds the shared error state: it
 * enables or disables the start and preview buttons and clears the grid. SaveCsvSettings writes
 * into the same settings object the constructor received.
 */
using talteNor.Actions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.CsvImport;

namespace melveFen.Forms.CsvImport
{
    /// <summary>
    /// Derives from privaNix.cylatroDialog; the footer and header controls it builds come from that
    /// same library.
    /// </summary>
    public class CsvImportSettingsDialog : privaNix.cylatroDialog
    {
        /// <summary>
        /// Maps the escape text the user can type to the control character it stands for;
        /// FromDisplay and ToDisplay both use it.
        /// </summary>
        private static readonly IDictionary<string, string> CharDisplay = new Dictionary<string, string>()
                                                                                       {
                                                                                           {"\\r", "\r"},
                                                                                           {"\\n", "\n"},
                                                                                           {"\\t", "\t"},
                                                                                           {"\\a", "\a"},
                                                                                           {"\\b", "\b"},
                                                                                           {"\\f", "\f"},
                                                                                           {"\\v", "\v"},
                                                                                       };
        /// <summary>
        /// The object passed to the constructor; LoadCsvSettings reads it and SaveCsvSettings
        /// writes into it directly.
        /// </summary>
        private readonly CsvSettings _settings;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblSpaltentrennzeichen;
        private ComboBox cmbSpaltentrennzeichen;
        private ComboBox cmbKommentarzeichen;
        private ComboBox cmbTextzeichen;
        private Label lblTextrennzeichen;
        private Label lblSchutzzeichen;
        private Label lblEncoding;
        private ComboBox cmbEncoding;
        private ComboBox cmbSchutzzeichen;
        private Label lblKommentarzeichen;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private DataGridView dataGridView1;
        private Label lblVorschau;
        private privaNix.cylatroFooterItem ftItemStarten;
        private privaNix.cylatroFooterItem ftItemAbbrechen;
        private privaNix.cylatroFooterItem ftItemAktualisieren;
        private privaNix.cylatroLabel lblErrors;
        private talteNor.cylatroTextBox txtVorschauAnzahl;
        /// <summary>
        /// Starts at 5, matching the textbox default and the GetPreviewCount fallback, and is set
        /// again on every LostFocus that passes CanUpdate.
        /// </summary>
        private int _lastPreviewCount = 5;

        /// <summary>
        /// settings must not be null, because LoadCsvSettings reads its CsvType and character
        /// fields during construction.
        /// </summary>
        public CsvImportSettingsDialog(CsvSettings settings)
        {
            _settings = settings;

            // The footer buttons are replaced after InitializeComponent, and InitButtons binds
            // actions to these replacement buttons, so this order must stay.
            InitializeComponent();
            // needs to be called after initialization
            InitializeFooterButtons();

            // The buttons are fetched from the footer at this moment, so the binding uses the
            // footer items that exist after InitializeFooterButtons.
            InitButtons();
            LoadCsvSettings();
            // Listeners are attached after loading, so setting the encoding during load does not
            // move focus.
            InitUpdateListeners();

            // setup focus
            Shown += (sender, args) => ResetFocus();
        }

        /// <summary>
        /// Five combo boxes and the preview count textbox share the same Enter and LostFocus
        /// handling.
        /// </summary>
        private void InitUpdateListeners()
        {
            BoxUpdateListener(cmbKommentarzeichen);
            BoxUpdateListener(cmbSchutzzeichen);
            BoxUpdateListener(cmbSpaltentrennzeichen);
            BoxUpdateListener(cmbTextzeichen);
            BoxUpdateListener(cmbEncoding);
            BoxUpdateListener(txtVorschauAnzahl);
        }

        /// <summary>
        /// Wires keyboard navigation and the preview refresh to one input control; the textbox
        /// stops before the ComboBox-only part.
        /// </summary>
        private void BoxUpdateListener(Control ctr)
        {
            // Enter moves focus to the next control, which fires LostFocus and refreshes the
            // preview.
            ctr.KeyDown += (sender, args) =>
            {
                // Tab on comboBox
                if (new[] {Keys.Enter, Keys.Return}.Contains(args.KeyCode)) this.ProcessTabKey(true);
            };

            // Leaving a field runs the same checks as CanUpdate and refreshes the preview only
            // when they all pass.
            ctr.LostFocus += (sender, args) =>
            {
                if (!CanUpdate()) return;
                // The preview count is stored before the refresh runs, so the refresh sees the
                // current value.
                _lastPreviewCount = GetPreviewCount();
                // The same action is bound to the preview button, so leaving a valid field has the
                // same effect as clicking it.
                VorschauAktualisieren.Fire();
            };

            // Exact type check: only a plain ComboBox gets the selection handler.
            if (ctr.GetType() != typeof(ComboBox)) return;
            var box = (ComboBox) ctr;
            // Only DropDownList boxes (here the encoding box) jump on when a selection is made;
            // editable boxes would jump at every typed change.
            if (box.DropDownStyle != ComboBoxStyle.DropDownList) return;
            // For the encoding box, picking an entry moves focus on, which fires LostFocus and so
            // refreshes the preview.
            box.SelectedIndexChanged += (sender, args) =>
            {
                // Tab on comboBox
                this.ProcessTabKey(true);
            };
        }

        /// <summary>
        /// Runs the same parsing as SaveCsvSettings but writes nothing to _settings. The first
        /// failing check stops the rest, so only its message is shown; for example, ";;" in the
        /// delimiter box throws in FromDisplay before the encoding is checked.
        /// </summary>
        private bool CanUpdate()
        {
            try
            {
                FromDisplay(cmbKommentarzeichen);
                FromDisplay(cmbSpaltentrennzeichen);
                FromDisplay(cmbSchutzzeichen);
                FromDisplay(cmbTextzeichen);
                GetPreviewCount();

                // The encoding box is a DropDownList filled with Encoding objects, so anything
                // else means nothing valid is selected.
                if (!(cmbEncoding.SelectedItem is Encoding))
                    throw new Exception("Die ausgewählte Kodierung konnte nicht erkannt werden.");

                // Clears any earlier error and re-enables the start and preview buttons once every
                // field is valid.
                SetError();
                return true;
            }
            catch (Exception e)
            {
                // Disables start and preview and empties the grid until a later check passes.
                SetError(true, e.Message);
            }
            return false;
        }

        /// <summary>
        /// Links each footer button to its SimpleAction so a click fires the action.
        /// </summary>
        private void InitButtons()
        {
            // Install the necessary actions
            // Abbrechen-Button
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ImportAbbrechen.Bind(ButtonCancel);
            // Closing the dialog in any way runs the cancel action.
            Closed += (s, e) => ImportAbbrechen.Fire();

            // Starting is bound only to the button; the dialog does not call SaveCsvSettings
            // itself here.
            ImportStarten.Bind(ButtonStarten);
            VorschauAktualisieren.Bind(ButtonVorschauAktualisieren);
            DateiAktualisieren.Bind(ButtonNeueDatei);
        }

        /// <summary>
        /// Any array can be bound; the grid builds its columns from the element type.
        /// </summary>
        public void ShowPreview<T>(T[] data)
        {
            // Focus is reset only when the grid was empty, i.e. on the first preview or the first
            // after an error cleared it.
            var b = dataGridView1.DataSource == null;
            dataGridView1.DataSource = data;

            if (b) ResetFocus();
        }

        /// <summary>
        /// Examples: "12" gives 12, "" or "abc" gives 5, "-3" gives -3.
        /// </summary>
        public int GetPreviewCount()
        {
            int count;
            // Text that is not a whole number falls back to 5 rows; a negative number is returned
            // as it is.
            if (!int.TryParse(txtVorschauAnzahl.Text, out count))
            {
                count = 5;
            }

            return count;
        }

        /// <summary>
        /// Returns false and shows the message when any field is invalid.
        /// </summary>
        public bool SaveCsvSettings()
        {
            // Clearing first means a successful save leaves no message and the buttons enabled.
            SetError();

            try
            {
                // Fields are written one at a time, so when a later field fails the earlier ones
                // are already stored in _settings.
                _settings.Comment = FromDisplay(cmbKommentarzeichen);
                _settings.Delmiter = FromDisplay(cmbSpaltentrennzeichen);
                _settings.Escape = FromDisplay(cmbSchutzzeichen);
                _settings.Quote = FromDisplay(cmbTextzeichen);
                // A null SelectedItem also fails this test.
                if (!(cmbEncoding.SelectedItem is Encoding))
                    throw new Exception("Die ausgewählte Kodierung konnte nicht erkannt werden.");
                _settings.Encoding = cmbEncoding.SelectedItem as Encoding;
            }
            catch (Exception e)
            {
                SetError(true, e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the fields from _settings, turning control characters into escape text, and sets
        /// the header text from the type info for the settings' CsvType.
        /// </summary>
        public void LoadCsvSettings()
        {
            var info = CsvTypeInfoAttribute.GetByCsvType(_settings.CsvType);
            cmbKommentarzeichen.Text = ToDisplay(_settings.Comment);
            cmbSpaltentrennzeichen.Text = ToDisplay(_settings.Delmiter);
            cmbSchutzzeichen.Text = ToDisplay(_settings.Escape);
            cmbTextzeichen.Text = ToDisplay(_settings.Quote);
            cmbEncoding.SelectedItem = _settings.Encoding;
            cylatroDialogHeader1.Description = info.Description;
        }

        private void ResetFocus()
        {
            // The delimiter box has TabIndex 0, so focus starts at the first field.
            cmbSpaltentrennzeichen.Focus();
        }

        /// <summary>
        /// Examples: ";" gives ';'; typed "\t" is replaced by a tab and gives it; "ab" stays two
        /// characters and throws, with the field name shown without its "cmb" prefix, e.g.
        /// "Spaltentrennzeichen".
        /// </summary>
        private static char FromDisplay(ComboBox cmb)
        {
            // Turns typed escape text into the real character, so "\t" (two characters) becomes
            // one tab; any other text longer than one character throws.
            var str = CharDisplay.Aggregate(cmb.Text, (current, value) => current.Replace(value.Key, value.Value));
            if (str.Length > 1) throw new Exception(string.Format("Das Feld '{0}' hat zu viele Werte! \nErlaubt sind {1} von {2}", cmb.Name.Replace("cmb", ""), 1, str.Length));
            // Empty text throws here too, because index 0 does not exist; callers catch every
            // exception and show its message.
            return str[0];
        }

        /// <summary>
        /// A character with no entry in CharDisplay, such as ';', comes back as a one-character
        /// string.
        /// </summary>
        private static string ToDisplay(char str)
        {
            // Reverse of FromDisplay, so control characters appear in the box as readable escape
            // text, e.g. a tab shows as "\t".
            return CharDisplay.Aggregate(str.ToString(), (current, value) => current.Replace(value.Value, value.Key));
        }

        /// <summary>
        /// Called with no arguments, it clears the message and re-enables both buttons but leaves
        /// the grid as it is.
        /// </summary>
        private void SetError(bool error = false, string msg = "")
        {
            ButtonStarten.Enabled = !error;
            ButtonVorschauAktualisieren.Enabled = !error;

            // Clearing the grid on error hides a preview built from old settings; it also lets
            // ShowPreview reset focus next time.
            if (error) dataGridView1.DataSource = null;
            // The message goes into the red label below the grid.
            lblErrors.Text = error ? msg : string.Empty;
        }

        /// <summary>
        /// Removes the items added in InitializeComponent and adds one Cancel and one Submit item
        /// with the names given here.
        /// </summary>
        private void InitializeFooterButtons()
        {
            cylatroDialogFooter1.Buttons.Clear();

            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Cancel, Name = "Abbrechen" });
            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Submit, Name = "Fertig" });
        }

        #region Standard-Dispose
        /// <summary>
        /// Disposes the designer container's components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region UI Bereich
        /// <summary>
        /// Each property asks the footer for the button of its type on every access, so it returns
        /// whatever the footer holds at that time.
        /// </summary>
        private Button ButtonCancel { get { return cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Cancel); } }
        private Button ButtonStarten { get { return cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Submit); } }
        private Button ButtonVorschauAktualisieren { get { return cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Aktualisieren); } }
        private Button ButtonNeueDatei { get { return cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.NeueAuflistung); } }
        /// <summary>
        /// Internal so other code in the assembly can attach handlers; this class only binds and
        /// fires them.
        /// </summary>
        internal SimpleAction ImportStarten = new SimpleAction();
        internal SimpleAction ImportAbbrechen = new SimpleAction();
        internal SimpleAction VorschauAktualisieren = new SimpleAction();
        internal SimpleAction DateiAktualisieren = new SimpleAction();

        #endregion


        /// <summary>
        /// Builds a one-column table of 20 rows in which 5-pixel rows separate the label/box pairs
        /// and row 17, the grid, takes the leftover height through its 100% style. The encoding box
        /// is filled with Encoding objects sorted by display name and shows their EncodingName. Its
        /// DropDownList style lets BoxUpdateListener attach the selection handler and lets
        /// CanUpdate rely on an Encoding being selected.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (CsvImportSettingsDialog));
            tableLayoutPanel1 = new TableLayoutPanel();
            lblSpaltentrennzeichen = new Label();
            cmbSpaltentrennzeichen = new ComboBox();
            lblSchutzzeichen = new Label();
            cmbSchutzzeichen = new ComboBox();
            lblTextrennzeichen = new Label();
            lblEncoding = new Label();
            cmbTextzeichen = new ComboBox();
            lblKommentarzeichen = new Label();
            cmbKommentarzeichen = new ComboBox();
            cmbEncoding = new ComboBox();
            dataGridView1 = new DataGridView();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
			cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            lblVorschau = new Label();
            ftItemStarten = new privaNix.cylatroFooterItem();
            ftItemAbbrechen = new privaNix.cylatroFooterItem();
            ftItemAktualisieren = new privaNix.cylatroFooterItem();
            lblErrors = new privaNix.cylatroLabel();
            txtVorschauAnzahl = new talteNor.cylatroTextBox();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize) dataGridView1).BeginInit();
            SuspendLayout();
            //
            // ftItemStarten
            //
            ftItemStarten = new privaNix.cylatroFooterItem();
            ftItemStarten.Type = privaNix.cylatroFooterType.Submit;
            ftItemStarten.Name = "Starten";
            //
            // ftItemAbbrechen
            //
            ftItemAbbrechen = new privaNix.cylatroFooterItem();
            ftItemAbbrechen.Type = privaNix.cylatroFooterType.Cancel;
            //
            // ftItemAktualisieren
            //
            ftItemAktualisieren = new privaNix.cylatroFooterItem();
            ftItemAktualisieren.Type = privaNix.cylatroFooterType.Aktualisieren;
            ftItemAktualisieren.Name = "Vorschau aktualisieren";
            //
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lblSpaltentrennzeichen, 0, 1);
            tableLayoutPanel1.Controls.Add(cmbSpaltentrennzeichen, 0, 2);
            tableLayoutPanel1.Controls.Add(lblSchutzzeichen, 0, 4);
            tableLayoutPanel1.Controls.Add(cmbSchutzzeichen, 0, 5);
            tableLayoutPanel1.Controls.Add(lblTextrennzeichen, 0, 7);
            tableLayoutPanel1.Controls.Add(cmbTextzeichen, 0, 8);
            tableLayoutPanel1.Controls.Add(lblKommentarzeichen, 0, 10);
            tableLayoutPanel1.Controls.Add(cmbKommentarzeichen, 0, 11);
            tableLayoutPanel1.Controls.Add(lblEncoding, 0, 13);
            tableLayoutPanel1.Controls.Add(cmbEncoding, 0, 14);
            tableLayoutPanel1.Controls.Add(lblVorschau, 0, 15);
            tableLayoutPanel1.Controls.Add(txtVorschauAnzahl, 0, 16);
            tableLayoutPanel1.Controls.Add(dataGridView1, 0, 17);
            tableLayoutPanel1.Controls.Add(lblErrors, 0, 18);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 20;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanel1.Size = new System.Drawing.Size(334, 411);
            //
            // lblErrors
            //
            lblErrors.AutoSize = true;
            lblErrors.Name = "lblErrors";
            lblErrors.Text = string.Empty;
            lblErrors.ForeColor = System.Drawing.Color.Red;
            // 
            // lblSpaltentrennzeichen
            // 
            lblSpaltentrennzeichen.AutoSize = true;
            lblSpaltentrennzeichen.Location = new System.Drawing.Point(3, 50);
            lblSpaltentrennzeichen.Name = "lblSpaltentrennzeichen";
            lblSpaltentrennzeichen.Size = new System.Drawing.Size(104, 13);
            lblSpaltentrennzeichen.Text = "Trennzeichen";
            // 
            // cmbSpaltentrennzeichen
            // 
            cmbSpaltentrennzeichen.Dock = DockStyle.Fill;
            cmbSpaltentrennzeichen.FormattingEnabled = true;
            cmbSpaltentrennzeichen.Items.AddRange(new object[] {";", ",", "\\t"});
            cmbSpaltentrennzeichen.Location = new System.Drawing.Point(3, 66);
            cmbSpaltentrennzeichen.Name = "cmbSpaltentrennzeichen";
            cmbSpaltentrennzeichen.Size = new System.Drawing.Size(328, 21);
            cmbSpaltentrennzeichen.TabIndex = 0;
            // 
            // lblSchutzzeichen
            //
            lblSchutzzeichen.AutoSize = true;
            lblSchutzzeichen.Location = new System.Drawing.Point(3, 95);
            lblSchutzzeichen.Name = "lblSchutzzeichen";
            lblSchutzzeichen.Size = new System.Drawing.Size(77, 13);
            lblSchutzzeichen.Text = "Schutzzeichen";
            // 
            // cmbSchutzzeichen
            // 
            cmbSchutzzeichen.Dock = DockStyle.Fill;
            cmbSchutzzeichen.FormattingEnabled = true;
            cmbSchutzzeichen.Items.AddRange(new object[] {"\"", "'", "\\"});
            cmbSchutzzeichen.Location = new System.Drawing.Point(3, 111);
            cmbSchutzzeichen.Name = "cmbSchutzzeichen";
            cmbSchutzzeichen.Size = new System.Drawing.Size(328, 21);
            cmbSchutzzeichen.TabIndex = 1;
            // 
            // lblTextrennzeichen
            // 
            lblTextrennzeichen.AutoSize = true;
            lblTextrennzeichen.Location = new System.Drawing.Point(3, 140);
            lblTextrennzeichen.Name = "lblTextrennzeichen";
            lblTextrennzeichen.Size = new System.Drawing.Size(65, 13);
            lblTextrennzeichen.Text = "Textzeichen";
            // 
            // cmbTextzeichen
            // 
            cmbTextzeichen.Dock = DockStyle.Fill;
            cmbTextzeichen.FormattingEnabled = true;
            cmbTextzeichen.Items.AddRange(new object[] { "\"", "'" });
            cmbTextzeichen.Location = new System.Drawing.Point(3, 156);
            cmbTextzeichen.Name = "cmbTextzeichen";
            cmbTextzeichen.Size = new System.Drawing.Size(328, 21);
            cmbTextzeichen.TabIndex = 2;
            // 
            // lblKommentarzeichen
            // 
            lblKommentarzeichen.AutoSize = true;
            lblKommentarzeichen.Location = new System.Drawing.Point(3, 185);
            lblKommentarzeichen.Name = "lblKommentarzeichen";
            lblKommentarzeichen.Size = new System.Drawing.Size(97, 13);
            lblKommentarzeichen.Text = "Kommentarzeichen";
            // 
            // cmbKommentarzeichen
            // 
            cmbKommentarzeichen.Dock = DockStyle.Fill;
            cmbKommentarzeichen.FormattingEnabled = true;
            cmbKommentarzeichen.Items.AddRange(new object[] {"#", "'"});
            cmbKommentarzeichen.Location = new System.Drawing.Point(3, 201);
            cmbKommentarzeichen.Name = "cmbKommentarzeichen";
            cmbKommentarzeichen.Size = new System.Drawing.Size(328, 21);
            cmbKommentarzeichen.TabIndex = 3;
             //
            // lblEncoding
            //
            lblEncoding.AutoSize = true;
            lblEncoding.Location = new System.Drawing.Point(3, 185);
            lblEncoding.Name = "lblEncoding";
            lblEncoding.Size = new System.Drawing.Size(97, 13);
            lblEncoding.Text = "Codierung";
            // 
            // cmbEncoding
            // 
            cmbEncoding.Dock = DockStyle.Fill;
            cmbEncoding.FormattingEnabled = true;
            cmbEncoding.Items.AddRange(Encoding.GetEncodings()
                .OrderBy(e=>e.DisplayName)
                .Select(e=>e.GetEncoding())
                .ToArray());
            cmbEncoding.DisplayMember = "EncodingName";
            cmbEncoding.Location = new System.Drawing.Point(3, 201);
            cmbEncoding.Name = "cmbKommentarzeichen";
            cmbEncoding.Size = new System.Drawing.Size(328, 21);
            cmbEncoding.TabIndex = 4;
            cmbEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            //
            // txtVorschauAnzahl
            //
            txtVorschauAnzahl.Name = "txtVorschauAnzahl";
            txtVorschauAnzahl.Numeric = true;
            txtVorschauAnzahl.Dock = DockStyle.Fill;
            txtVorschauAnzahl.Text = "5";
            txtVorschauAnzahl.TabIndex = 5;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new System.Drawing.Point(3, 248);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new System.Drawing.Size(328, 120);
            dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add(ftItemAktualisieren);
            cylatroDialogFooter1.Buttons.Add(ftItemAbbrechen);
            cylatroDialogFooter1.Buttons.Add(ftItemStarten);

            cylatroDialogFooter1.Dock = DockStyle.Bottom;
            cylatroDialogFooter1.Location = new System.Drawing.Point(0, 369);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(334, 42);
			cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            cylatroDialogFooter1.TabIndex = 6;
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = string.Empty;
            cylatroDialogHeader1.Dock = DockStyle.Top;
            cylatroDialogHeader1.HelpText = "Hier können alle wichtigen Parameter für den CSV-Import gesetzt werden.";
            cylatroDialogHeader1.HelpUrl = string.Empty;
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(334, 50);
			cylatroDialogHeader1.Text = "CSV Einstellungen";
            cylatroDialogHeader1.HelpText = "Dokumentation";
            // 
            // lblVorschau
            // 
            lblVorschau.AutoSize = true;
            lblVorschau.Dock = DockStyle.Bottom;
            lblVorschau.Location = new System.Drawing.Point(3, 232);
            lblVorschau.Name = "lblVorschau";
            lblVorschau.Size = new System.Drawing.Size(328, 13);
            lblVorschau.Text = "Vorschau";
            lblVorschau.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CsvImportSettingsDialog
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(800, 450);
            MinimumSize = new System.Drawing.Size(ClientSize.Width / 2, ClientSize.Height);
            Controls.Add(cylatroDialogHeader1);
            Controls.Add(cylatroDialogFooter1);
            Controls.Add(tableLayoutPanel1);
            Name = "EbayCsvImport";
            Text = "CSV-Import Einstellungen";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize) dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
            cmbKommentarzeichen.SelectionStart = 0;
            cmbKommentarzeichen.SelectionLength = 0;
            cmbSpaltentrennzeichen.SelectionStart = 0;
            cmbSpaltentrennzeichen.SelectionLength = 0;
            cmbSchutzzeichen.SelectionStart = 0;
            cmbSchutzzeichen.SelectionLength = 0;
            cmbTextzeichen.SelectionStart = 0;
            cmbTextzeichen.SelectionLength = 0;
        }
    }
}
