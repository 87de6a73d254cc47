/*
 * Shows two settings groups, the program error log and kept web shop archive files, each laid out
 * as a check box, a label, a path text box and a browse button. The constructor builds the
 * controls, then creates the binders, then attaches the public actions and links each check box to
 * its own row. Last, it binds each row to a field of one of two settings objects. Callers assign
 * EinstellungenDataSource and OptionsDataSource; the wrapper properties read and write the
 * controls directly, and the binders use them as the control side of each binding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Models.Globale;
using privaNix;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Globale
{
    /// <summary>
    /// Settings panel with two groups: the program error log, and kept web shop archive files. Each
    /// group has an on/off switch and a path.
    /// </summary>
    public class DebugEinstellungenControl : cylatroUserControl
    {
        /// <summary>
        /// The constructor creates all four actions, and BindNamedActions binds each to one
        /// control: the two LookUpPath actions to the browse buttons and the two Activate actions
        /// to the check boxes.
        /// </summary>
        public SimpleAction ActionLogFileLookUpPath;
        public SimpleAction ActionLogWebshopZipFilesLookUpPath;
        public SimpleAction ActionLogFileActivate;
        public SimpleAction ActionWebshopLogFilesActivate;

        /// <summary>
        /// Each check box binder wraps one check box; BindNamedControls later gives it the browse
        /// button and text box of its own row.
        /// </summary>
        private readonly CheckBoxBinder _checkBoxBinderCreateLog;
        private readonly CheckBoxBinder _checkBoxBinderCreateWebshopLogFiles;
        private readonly SimpleObjectBinder<cylatroEinstellungen> _einstellungenBinder;
        private readonly SimpleObjectBinder<cylatroOptionsProxy> _optionsProxyBinder;
        /// <summary>
        /// Created in InitializeComponent; it owns the ErrorProvider and the ToolTip built in
        /// SetTooltips, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel mainTablelayoutPanel;
        private GroupBox QuadeDorLogGroupBox;
        private TableLayoutPanel LogFileTableLayoutPanel;
        private CheckBox LogCreateCheckBox;
        private Label webbeinhaltDatenbankAktualisierenLabel;
        private TextBox QuadeDorLogFileTextBox;
        private Button QuadeDorLogFileFilebutton;
        private GroupBox LogGroupBox;
        private TableLayoutPanel WebshopLogFilesTableLayoutPanel;
        private CheckBox WebshopLogFilesActivateCheckBox;
        private Label SaveWebshopLogFilesLabel;
        private TextBox WebshopLogFilesTextBox;
        private Button WebshopLogFilesButton;
        private ErrorProvider mErrorProvider;
        private SaveFileDialog QuadeDorLogSaveFileDialog1;
        private SaveFileDialog WebshopLogSaveFileDialog;

        public DebugEinstellungenControl()
        {
            // The public actions are created before any binding, so BindNamedActions can attach
            // them to the buttons and check boxes.
            ActionLogFileLookUpPath = new SimpleAction();
            ActionLogWebshopZipFilesLookUpPath = new SimpleAction();
            ActionLogFileActivate = new SimpleAction();
            ActionWebshopLogFilesActivate = new SimpleAction();

            // The binders below take the check boxes, text boxes and mErrorProvider as arguments.
            // They must be created after InitializeComponent, because those fields are still null
            // before it runs.
            InitializeComponent();
            // Both object binders share one ErrorProvider, so binding errors from either settings
            // object appear on the same control.
            _optionsProxyBinder = new SimpleObjectBinder<cylatroOptionsProxy>(this, mErrorProvider);
            _einstellungenBinder = new SimpleObjectBinder<cylatroEinstellungen>(this, mErrorProvider);

            _checkBoxBinderCreateLog = new CheckBoxBinder(LogCreateCheckBox);
            _checkBoxBinderCreateWebshopLogFiles = new CheckBoxBinder(WebshopLogFilesActivateCheckBox);

            // BindNamedActions and BindNamedControls use the binders and controls created above,
            // so they must run after them.
            BindNamedActions();
            BindNamedControls();
            BindObjects();
            // SetTooltips must come after InitializeComponent because it passes components to the
            // ToolTip, and that field is null before then.
            SetTooltips();
        }

        /// <summary>
        /// Setting this passes the object straight to the binder; the bindings read and write
        /// through this property.
        /// </summary>
        public cylatroEinstellungen EinstellungenDataSource
        {
            get { return _einstellungenBinder.DataSource; }
            set { _einstellungenBinder.DataSource = value; }
        }

        /// <summary>
        /// A pass-through like EinstellungenDataSource, but feeding the web shop archive row
        /// through the options proxy binder.
        /// </summary>
        public cylatroOptionsProxy OptionsDataSource
        {
            get { return _optionsProxyBinder.DataSource; }
            set { _optionsProxyBinder.DataSource = value; }
        }

        /// <summary>
        /// Reads and writes the text box directly, with no trimming or checks; an empty box yields
        /// an empty string.
        /// </summary>
        public string WebshopLogFilesPath
        {
            get { return WebshopLogFilesTextBox.Text; }
            set { WebshopLogFilesTextBox.Text = value; }
        }

        /// <summary>
        /// Maps the integer nLog setting to the check box. Reading always yields 0 or 1, and only
        /// the value 1 shows as checked, so a stored 2 or -1 appears unchecked.
        /// </summary>
        private int LogDateierstellen
        {
            get
            {
                // A checked box reads as 1; anything else, including the indeterminate state,
                // reads as 0.
                if (LogCreateCheckBox.Checked) return 1;

                return 0;
            }
            // Any value other than 1 clears the box, not just 0.
            set { LogCreateCheckBox.Checked = value == 1; }
        }

        /// <summary>
        /// A direct wrapper over the log path text box, used as the control-side property for
        /// cLogPfad.
        /// </summary>
        public string LogFilePath
        {
            get { return QuadeDorLogFileTextBox.Text; }
            set { QuadeDorLogFileTextBox.Text = value; }
        }

        /// <summary>
        /// Private because it exists only as the control side of the bShowShopZipFiles binding.
        /// </summary>
        private bool SaveWebshopLogfiles
        {
            get { return WebshopLogFilesActivateCheckBox.Checked; }
            set { WebshopLogFilesActivateCheckBox.Checked = value; }
        }

        /// <summary>
        /// The browse buttons are bound to the LookUpPath actions and the check boxes to the
        /// Activate actions.
        /// </summary>
        private void BindNamedActions()
        {
            ActionLogFileActivate.Bind(LogCreateCheckBox);
            ActionWebshopLogFilesActivate.Bind(WebshopLogFilesActivateCheckBox);
            ActionLogFileLookUpPath.Bind(QuadeDorLogFileFilebutton);
            ActionLogWebshopZipFilesLookUpPath.Bind(WebshopLogFilesButton);
        }

        private void BindNamedControls()
        {
            // Each check box binder is given the browse button and path text box of its own group,
            // so each switch governs only its own row.
            _checkBoxBinderCreateLog.Bind(QuadeDorLogFileFilebutton, QuadeDorLogFileTextBox);
            _checkBoxBinderCreateWebshopLogFiles.Bind(WebshopLogFilesButton, WebshopLogFilesTextBox);
        }

        private void BindObjects()
        {
            // The log switch and path are bound to the cylatroEinstellungen object. The web shop
            // archive switch and folder below are bound to the options proxy, so each pair needs
            // its own DataSource set.
            _einstellungenBinder.Bind(() => EinstellungenDataSource.nLog, () => LogDateierstellen, LogCreateCheckBox);
            // The third argument is the same text box that LogFilePath wraps, so property and
            // control refer to one control.
            _einstellungenBinder.Bind(() => EinstellungenDataSource.cLogPfad, () => LogFilePath,
                QuadeDorLogFileTextBox);
            // SaveWebshopLogfiles is a plain bool, unlike LogDateierstellen, so it needs no
            // integer mapping.
            _optionsProxyBinder.Bind(() => OptionsDataSource.bShowShopZipFiles, () => SaveWebshopLogfiles,
                WebshopLogFilesActivateCheckBox);
            _optionsProxyBinder.Bind(() => OptionsDataSource.cShowShopZipFilesPath, () => WebshopLogFilesPath,
                WebshopLogFilesTextBox);
        }

        /// <summary>
        /// The main panel has three rows: two fixed 100-pixel rows for the group boxes and one
        /// percent row. At the control's height of 220, that row keeps the remaining 20 pixels. In
        /// each group, row 2 places the text box in the stretching column 0 and the button in the
        /// auto-sized column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTablelayoutPanel = new TableLayoutPanel();
            this.QuadeDorLogGroupBox = new GroupBox();
            this.LogFileTableLayoutPanel = new TableLayoutPanel();
            this.LogCreateCheckBox = new CheckBox();
            this.webbeinhaltDatenbankAktualisierenLabel = new Label();
            this.QuadeDorLogFileTextBox = new TextBox();
            this.QuadeDorLogFileFilebutton = new Button();
            this.LogGroupBox = new GroupBox();
            this.WebshopLogFilesTableLayoutPanel = new TableLayoutPanel();
            this.WebshopLogFilesActivateCheckBox = new CheckBox();
            this.SaveWebshopLogFilesLabel = new Label();
            this.WebshopLogFilesTextBox = new TextBox();
            this.WebshopLogFilesButton = new Button();
            this.mErrorProvider = new ErrorProvider(this.components);
            this.QuadeDorLogSaveFileDialog1 = new SaveFileDialog();
            this.WebshopLogSaveFileDialog = new SaveFileDialog();
            this.mainTablelayoutPanel.SuspendLayout();
            this.QuadeDorLogGroupBox.SuspendLayout();
            this.LogFileTableLayoutPanel.SuspendLayout();
            this.LogGroupBox.SuspendLayout();
            this.WebshopLogFilesTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTablelayoutPanel
            // 
            this.mainTablelayoutPanel.ColumnCount = 1;
            this.mainTablelayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainTablelayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.mainTablelayoutPanel.Controls.Add(this.QuadeDorLogGroupBox, 0, 0);
            this.mainTablelayoutPanel.Controls.Add(this.LogGroupBox, 0, 1);
            this.mainTablelayoutPanel.Dock = DockStyle.Fill;
            this.mainTablelayoutPanel.Location = new Point(0, 0);
            this.mainTablelayoutPanel.Name = "mainTablelayoutPanel";
            this.mainTablelayoutPanel.RowCount = 3;
            this.mainTablelayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.mainTablelayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.mainTablelayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainTablelayoutPanel.Size = new Size(407, 220);
            this.mainTablelayoutPanel.TabIndex = 0;
            // 
            // QuadeDorLogGroupBox
            // 
            this.QuadeDorLogGroupBox.Controls.Add(this.LogFileTableLayoutPanel);
            this.QuadeDorLogGroupBox.Dock = DockStyle.Fill;
            this.QuadeDorLogGroupBox.Location = new Point(3, 3);
            this.QuadeDorLogGroupBox.Name = "QuadeDorLogGroupBox";
            this.QuadeDorLogGroupBox.Size = new Size(401, 94);
            this.QuadeDorLogGroupBox.TabIndex = 7;
            this.QuadeDorLogGroupBox.TabStop = false;
            this.QuadeDorLogGroupBox.Text = "";
            // 
            // LogFileTableLayoutPanel
            // 
            this.LogFileTableLayoutPanel.AutoSize = true;
            this.LogFileTableLayoutPanel.ColumnCount = 2;
            this.LogFileTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.LogFileTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.LogFileTableLayoutPanel.Controls.Add(this.LogCreateCheckBox, 0, 0);
            this.LogFileTableLayoutPanel.Controls.Add(this.webbeinhaltDatenbankAktualisierenLabel, 0, 1);
            this.LogFileTableLayoutPanel.Controls.Add(this.QuadeDorLogFileTextBox, 0, 2);
            this.LogFileTableLayoutPanel.Controls.Add(this.QuadeDorLogFileFilebutton, 1, 2);
            this.LogFileTableLayoutPanel.Dock = DockStyle.Fill;
            this.LogFileTableLayoutPanel.Location = new Point(3, 16);
            this.LogFileTableLayoutPanel.Name = "LogFileTableLayoutPanel";
            this.LogFileTableLayoutPanel.RowCount = 4;
            this.LogFileTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.LogFileTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.LogFileTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.LogFileTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.LogFileTableLayoutPanel.Size = new Size(395, 75);
            this.LogFileTableLayoutPanel.TabIndex = 0;
            // 
            // LogCreateCheckBox
            // 
            this.LogCreateCheckBox.AutoSize = true;
            this.LogCreateCheckBox.Location = new Point(3, 3);
            this.LogCreateCheckBox.Name = "LogCreateCheckBox";
            this.LogCreateCheckBox.Size = new Size(67, 17);
            this.LogCreateCheckBox.TabIndex = 0;
            this.LogCreateCheckBox.Text = "";
            this.LogCreateCheckBox.UseVisualStyleBackColor = true;
            // 
            // webbeinhaltDatenbankAktualisierenLabel
            // 
            this.webbeinhaltDatenbankAktualisierenLabel.AutoSize = true;
            this.webbeinhaltDatenbankAktualisierenLabel.Dock = DockStyle.Fill;
            this.webbeinhaltDatenbankAktualisierenLabel.Location = new Point(3, 23);
            this.webbeinhaltDatenbankAktualisierenLabel.Name = "webbeinhaltDatenbankAktualisierenLabel";
            this.webbeinhaltDatenbankAktualisierenLabel.Size = new Size(308, 13);
            this.webbeinhaltDatenbankAktualisierenLabel.TabIndex = 1;
            this.webbeinhaltDatenbankAktualisierenLabel.Text = "";
            // 
            // QuadeDorLogFileTextBox
            // 
            this.QuadeDorLogFileTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.QuadeDorLogFileTextBox.Location = new Point(3, 40);
            this.QuadeDorLogFileTextBox.Name = "QuadeDorLogFileTextBox";
            this.QuadeDorLogFileTextBox.Size = new Size(308, 20);
            this.QuadeDorLogFileTextBox.TabIndex = 2;
            // 
            // QuadeDorLogFileFilebutton
            // 
            this.QuadeDorLogFileFilebutton.Dock = DockStyle.Fill;
            this.QuadeDorLogFileFilebutton.Location = new Point(317, 39);
            this.QuadeDorLogFileFilebutton.Name = "QuadeDorLogFileFilebutton";
            this.QuadeDorLogFileFilebutton.Size = new Size(75, 23);
            this.QuadeDorLogFileFilebutton.TabIndex = 0;
            this.QuadeDorLogFileFilebutton.Text = "";
            this.QuadeDorLogFileFilebutton.UseVisualStyleBackColor = true;
            // 
            // LogGroupBox
            // 
            this.LogGroupBox.Controls.Add(this.WebshopLogFilesTableLayoutPanel);
            this.LogGroupBox.Dock = DockStyle.Fill;
            this.LogGroupBox.Location = new Point(3, 103);
            this.LogGroupBox.Name = "LogGroupBox";
            this.LogGroupBox.Size = new Size(401, 94);
            this.LogGroupBox.TabIndex = 8;
            this.LogGroupBox.TabStop = false;
            this.LogGroupBox.Text = "";
            // 
            // WebshopLogFilesTableLayoutPanel
            // 
            this.WebshopLogFilesTableLayoutPanel.ColumnCount = 2;
            this.WebshopLogFilesTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.WebshopLogFilesTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.WebshopLogFilesTableLayoutPanel.Controls.Add(this.WebshopLogFilesActivateCheckBox, 0, 0);
            this.WebshopLogFilesTableLayoutPanel.Controls.Add(this.SaveWebshopLogFilesLabel, 0, 1);
            this.WebshopLogFilesTableLayoutPanel.Controls.Add(this.WebshopLogFilesTextBox, 0, 2);
            this.WebshopLogFilesTableLayoutPanel.Controls.Add(this.WebshopLogFilesButton, 1, 2);
            this.WebshopLogFilesTableLayoutPanel.Dock = DockStyle.Fill;
            this.WebshopLogFilesTableLayoutPanel.Location = new Point(3, 16);
            this.WebshopLogFilesTableLayoutPanel.Name = "WebshopLogFilesTableLayoutPanel";
            this.WebshopLogFilesTableLayoutPanel.RowCount = 4;
            this.WebshopLogFilesTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.WebshopLogFilesTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.WebshopLogFilesTableLayoutPanel.RowStyles.Add(new RowStyle());
            this.WebshopLogFilesTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.WebshopLogFilesTableLayoutPanel.Size = new Size(395, 75);
            this.WebshopLogFilesTableLayoutPanel.TabIndex = 0;
            // 
            // WebshopLogFilesActivateCheckBox
            // 
            this.WebshopLogFilesActivateCheckBox.AutoSize = true;
            this.WebshopLogFilesActivateCheckBox.Location = new Point(3, 3);
            this.WebshopLogFilesActivateCheckBox.Name = "WebshopLogFilesActivateCheckBox";
            this.WebshopLogFilesActivateCheckBox.Size = new Size(128, 17);
            this.WebshopLogFilesActivateCheckBox.TabIndex = 0;
            this.WebshopLogFilesActivateCheckBox.Text = "";
            this.WebshopLogFilesActivateCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaveWebshopLogFilesLabel
            // 
            this.SaveWebshopLogFilesLabel.AutoSize = true;
            this.SaveWebshopLogFilesLabel.Dock = DockStyle.Fill;
            this.SaveWebshopLogFilesLabel.Location = new Point(3, 23);
            this.SaveWebshopLogFilesLabel.Name = "SaveWebshopLogFilesLabel";
            this.SaveWebshopLogFilesLabel.Size = new Size(308, 13);
            this.SaveWebshopLogFilesLabel.TabIndex = 1;
            this.SaveWebshopLogFilesLabel.Text = "";
            this.SaveWebshopLogFilesLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // WebshopLogFilesTextBox
            // 
            this.WebshopLogFilesTextBox.Dock = DockStyle.Fill;
            this.WebshopLogFilesTextBox.Location = new Point(3, 39);
            this.WebshopLogFilesTextBox.Name = "WebshopLogFilesTextBox";
            this.WebshopLogFilesTextBox.Size = new Size(308, 20);
            this.WebshopLogFilesTextBox.TabIndex = 2;
            // 
            // WebshopLogFilesButton
            // 
            this.WebshopLogFilesButton.Dock = DockStyle.Fill;
            this.WebshopLogFilesButton.Location = new Point(317, 39);
            this.WebshopLogFilesButton.Name = "WebshopLogFilesButton";
            this.WebshopLogFilesButton.Size = new Size(75, 23);
            this.WebshopLogFilesButton.TabIndex = 3;
            this.WebshopLogFilesButton.Text = "";
            this.WebshopLogFilesButton.UseVisualStyleBackColor = true;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // DebugEinstellungenControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainTablelayoutPanel);
            this.Name = "DebugEinstellungenControl";
            this.Size = new Size(407, 220);
            this.mainTablelayoutPanel.ResumeLayout(false);
            this.QuadeDorLogGroupBox.ResumeLayout(false);
            this.QuadeDorLogGroupBox.PerformLayout();
            this.LogFileTableLayoutPanel.ResumeLayout(false);
            this.LogFileTableLayoutPanel.PerformLayout();
            this.LogGroupBox.ResumeLayout(false);
            this.WebshopLogFilesTableLayoutPanel.ResumeLayout(false);
            this.WebshopLogFilesTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #region ToolTips

        /// <summary>
        /// Adding the ToolTip to components ties its lifetime to this control, so it is disposed
        /// together with it.
        /// </summary>
        private void SetTooltips()
        {
            // Times are in milliseconds: the tip appears after 200, stays for 5000, and takes 500
            // to reappear when moving between controls. ShowAlways lets it appear even when the
            // form is not active.
            ToolTip toolTip1 = new ToolTip(components)
            {
                ShowAlways = true,
                ReshowDelay = 500,
                AutoPopDelay = 5000,
                InitialDelay = 200
            };

            //Logfiles
            toolTip1.SetToolTip(LogCreateCheckBox,
                "Die Logdateien speichern Fehlermeldungen des Wawi-Programms in einer Textdatei. Diese Protokolldateien können mit Hilfe des CYLATRO Logfile Viewer eingesehen werden, die auch auf der CYLATRO Service-Seite bereitgestellt wird.");
            // Only the two check boxes get tooltips; the text boxes and browse buttons have none.
            toolTip1.SetToolTip(WebshopLogFilesActivateCheckBox, "Zip Dateien werden geöffnet");
        }

        #endregion ToolTips

        /// <summary>
        /// components holds the ErrorProvider, so it is disposed together with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            // The base call runs whether or not disposing is true, so base cleanup is never
            // skipped.
            base.Dispose(disposing);
        }
    }
}
