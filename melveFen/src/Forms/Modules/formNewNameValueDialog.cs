/*
 * Asks the user for a name and a value, for example for a new configuration. The caller passes the
 * caption, the names already taken and any starting text, shows the dialog, and reads cName and
 * cValue afterwards. Only dialogFooter_ClickedOK sets the OK result, and only after all three
 * checks pass. InitializeComponent must build the controls before the constructor touches them.
 */
namespace melveFen.Forms.Modules
{
    using privaNix;
    using melveFen.Forms.Ebay.Modules;
    using talteNor.cylatroForm;
    using lanvaFen;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class formNewNameValueDialog : cylatroForm
    {
        private Button okButton;
        /// <summary>
        /// This is the caller's set, kept by reference and not copied, so names the caller adds
        /// later are also refused. Matching uses the set's own comparer.
        /// </summary>
        private HashSet<string> forbiddenNames;
        private IContainer components;
        private TableLayoutPanel layoutTable;
        private cylatroDialogFooter dialogFooter;
        private cylatroDialogHeader dialogHeader;
        private Panel inputPanel;
        private talteNor.cylatroTextBox valueTextBox;
        private talteNor.cylatroTextBox nameTextBox;
        private Label valueLabel;
        private Label nameLabel;

        /// <summary>
        /// Returns the raw text without trimming, so " Shop" and "Shop" differ both here and in the
        /// duplicate check of a default set.
        /// </summary>
        public string cName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return nameTextBox.Text;
            }
        }
        public string cValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return valueTextBox.Text;
            }
        }
        /// <summary>
        /// Shows a name/value pair for a configuration. The caption serves as both window title and
        /// header text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public formNewNameValueDialog(string cTextCaptionAndDialogHeader, HashSet<string> sForbiddenNames = null, string cInitialName = "", string cInitialValue = "")
        {
            // This must come first, because every control used below is created here; without it
            // the next lines would dereference null.
            InitializeComponent();
            DoubleBuffered = true;
            Text = cTextCaptionAndDialogHeader;
            dialogHeader.Text = cTextCaptionAndDialogHeader;
            nameTextBox.Text = cInitialName;
            valueTextBox.Text = cInitialValue;
            // The OK button exists only once InitializeComponent has added the footer's two
            // buttons from resources.
            okButton = dialogFooter.getButton(cylatroFooterType.OK);
            okButton.TabIndex = 0;
            // With AcceptButton set, Enter goes through the same ClickedOK validation as a mouse
            // click.
            AcceptButton = okButton;
            Button button = dialogFooter.getButton(cylatroFooterType.Cancel);
            button.TabIndex = 1;
            // Cancel closes the dialog without validation; cName and cValue still return whatever
            // was typed.
            button.DialogResult = DialogResult.Cancel;
            // A null set becomes an empty one, so any non-blank name passes the duplicate check.
            forbiddenNames = sForbiddenNames == null ? new HashSet<string>() : sForbiddenNames;
        }

        /// <summary>
        /// This is wired to dialogFooter.ClickedOK in InitializeComponent. The checks run in order:
        /// empty name, taken name, empty value. Only the first failure shows a message, and setting
        /// DialogResult on the modal dialog closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dialogFooter_ClickedOK(object sender, EventArgs e)
        {
            // The OK button stays disabled while the checks and any message box run, so the click
            // cannot fire again in the meantime; it is enabled again on every path.
            okButton.Enabled = false;
            if (StringHelper.isNullOrEmptyOrWhiteSpace(nameTextBox.Text))
                cylatroMessageBox.Show("Der Name der Konfiguration darf weder leer noch blank sein!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            else if (forbiddenNames.Contains(nameTextBox.Text))
                cylatroMessageBox.Show("Eine Konfiguration mit diesem Namen besteht bereits. Wählen Sie bitte einen anderen Namen", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            else if (StringHelper.isNullOrEmptyOrWhiteSpace(valueTextBox.Text))
                cylatroMessageBox.Show("Der Inhalt Ihrer Konfiguration darf weder leer noch blank sein!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            else
                DialogResult = DialogResult.OK;
            okButton.Enabled = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a one-column table with three rows: a 50-pixel header, an auto-sized input panel
        /// and a 48-pixel footer. The form grows and shrinks to fit, up to 1000×1000. Inside the
        /// panel the name box has tab index 0 and the value box 1, and the layout calls are
        /// suspended until every control has been set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager c = new ComponentResourceManager(typeof(formNewNameValueDialog));
            layoutTable = new TableLayoutPanel();
            dialogFooter = new cylatroDialogFooter();
            dialogHeader = new cylatroDialogHeader();
            inputPanel = new Panel();
            valueLabel = new Label();
            nameLabel = new Label();
            valueTextBox = new talteNor.cylatroTextBox();
            nameTextBox = new talteNor.cylatroTextBox();
            layoutTable.SuspendLayout();
            inputPanel.SuspendLayout();
            SuspendLayout();
            layoutTable.AutoSize = true;
            layoutTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            layoutTable.ColumnCount = 1;
            layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            layoutTable.Controls.Add(dialogFooter, 0, 2);
            layoutTable.Controls.Add(dialogHeader, 0, 0);
            layoutTable.Controls.Add(inputPanel, 0, 1);
            layoutTable.Location = new Point(0, 0);
            layoutTable.Name = "loeuckOku1NSX";
            layoutTable.RowCount = 3;
            layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            layoutTable.RowStyles.Add(new RowStyle());
            layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
            layoutTable.Size = new Size(579, 154);
            layoutTable.TabIndex = 4;
            dialogFooter.BackColor = SystemColors.Control;
            dialogFooter.Buttons.Add((cylatroFooterItem)c.GetObject("cylatroFooterItem1"));
            dialogFooter.Buttons.Add((cylatroFooterItem)c.GetObject("cylatroFooterItem2"));
            dialogFooter.Dock = DockStyle.Fill;
            dialogFooter.Location = new Point(3, 109);
            dialogFooter.Name = "UkaWq";
            dialogFooter.Size = new Size(573, 42);
            dialogFooter.TabIndex = 1;
            dialogFooter.Text = "CylatroDialogFooter1";
            dialogFooter.ClickedOK += dialogFooter_ClickedOK;
            dialogHeader.BackColor = Color.White;
            dialogHeader.Description = "";
            dialogHeader.Dock = DockStyle.Fill;
            dialogHeader.HelpImage = null;
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new Point(0, 0);
            dialogHeader.Margin = new Padding(0);
            dialogHeader.Name = "oylWS";
            dialogHeader.Size = new Size(579, 50);
            dialogHeader.TabIndex = 2;
            dialogHeader.TextImage = (Image)c.GetObject("D3WWw");
            dialogHeader.TextResourceName = "";
            inputPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            inputPanel.Controls.Add(valueLabel);
            inputPanel.Controls.Add(nameLabel);
            inputPanel.Controls.Add(valueTextBox);
            inputPanel.Controls.Add(nameTextBox);
            inputPanel.Location = new Point(3, 53);
            inputPanel.Name = "M0Jwl";
            inputPanel.Size = new Size(573, 50);
            inputPanel.TabIndex = 0;
            valueLabel.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            valueLabel.AutoSize = true;
            valueLabel.Location = new Point(8, 30);
            valueLabel.Name = "LaOWlR";
            valueLabel.Size = new Size(33, 13);
            valueLabel.TabIndex = 3;
            valueLabel.Text = "Wert:";
            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(3, 6);
            nameLabel.Name = "ae2wF2J";
            nameLabel.Size = new Size(38, 13);
            nameLabel.TabIndex = 2;
            nameLabel.Text = "Name:";
            valueTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            valueTextBox.BackColor = Color.White;
            valueTextBox.Filter = null;
            valueTextBox.ForeColor = Color.Black;
            valueTextBox.initialValue = null;
            valueTextBox.cylatroListViewEx = null;
            valueTextBox.Location = new Point(47, 27);
            valueTextBox.Name = "e6FWpo05";
            valueTextBox.Numeric = false;
            valueTextBox.Required = false;
            valueTextBox.Size = new Size(523, 20);
            valueTextBox.TabIndex = 1;
            valueTextBox.UseClearBox = false;
            valueTextBox.Validation = ValidationType.None;
            nameTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            nameTextBox.BackColor = Color.White;
            nameTextBox.Filter = null;
            nameTextBox.ForeColor = Color.Black;
            nameTextBox.initialValue = null;
            nameTextBox.cylatroListViewEx = null;
            nameTextBox.Location = new Point(47, 3);
            nameTextBox.Name = "vWHwJlMB";
            nameTextBox.Numeric = false;
            nameTextBox.Required = false;
            nameTextBox.Size = new Size(523, 20);
            nameTextBox.TabIndex = 0;
            nameTextBox.UseClearBox = false;
            nameTextBox.Validation = ValidationType.None;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(644, 242);
            Controls.Add(layoutTable);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new Size(1000, 1000);
            Name = "AfAs22WqOvyM_";
            layoutTable.ResumeLayout(false);
            inputPanel.ResumeLayout(false);
            inputPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
