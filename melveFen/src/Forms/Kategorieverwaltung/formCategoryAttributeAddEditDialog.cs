/*
 * Edits the name and value of a category attribute in a modal dialog, or creates a new attribute
 * when none is passed in. The constructor builds the controls, wires the footer's Save and Close
 * buttons, and fills both text boxes from the given attribute. The footer's ClickedOK event runs
 * the OK handler. That handler requires a non-blank name, writes both texts into oAttribute and
 * sets DialogResult to OK. After closing, the oAttribute property holds the saved attribute, or
 * stays null if an add was cancelled.
 */
using System.Windows.Forms;
using privaNix;
using cylatroLabel = privaNix.cylatroLabel;
using prireTec.classes.solsaTec;
using lanvaFen;
using melveFen.Forms.Ebay.Modules;

namespace melveFen.Forms.Kategorieverwaltung {
    public class formCategoryAttributeAddEditDialog : talteNor.cylatroForm.cylatroForm {
        public formCategoryAttributeAddEditDialog(cylatroKategorieattribute oAttribute, string cTextCaption, string cTextDialogHeader) {
            InitializeComponent();

            // Must-do: enable antiflickering on all hosting hives, don't know why it'S not on by default when using VisualStudio
            DoubleBuffered = true;

            // The footer's Save button becomes the accept button, so Enter in the name box
            // triggers the same OK handler.
            _buttonDialogOK = _footer.getButton(cylatroFooterType.Save);
            AcceptButton = _buttonDialogOK;
            _buttonDialogOK.TabIndex = 0;

            var btnDialogCancel = _footer.getButton(cylatroFooterType.Close);
            btnDialogCancel.TabIndex = 1;
            // Close returns Cancel, which leaves the passed attribute untouched.
            btnDialogCancel.DialogResult = DialogResult.Cancel;

            // The property keeps the caller's reference, so in edit mode the OK handler writes to
            // that same object.
            this.oAttribute = oAttribute;
            // A null attribute means add mode; the fields stay empty and a new attribute is
            // created only on OK.
            if (oAttribute != null) {
                textBoxKategorieName.Text = oAttribute.cName;
                textBoxKategorieBeschreibung.Text = oAttribute.cValue;

            }
            Text = cTextCaption;
            _dialogHeader.Text = cTextDialogHeader;
        }

        #region Controls

        private System.ComponentModel.IContainer components;
        private TextBox textBoxKategorieBeschreibung;
        private TextBox textBoxKategorieName;
        private cylatroLabel labelName;
        private cylatroLabel labelBeschreibung;
        private TableLayoutPanel tableLayoutPanel;
        private cylatroDialogFooter _footer;
        private cylatroDialogHeader _dialogHeader;
        private Panel panelContent;
        private Button _buttonDialogOK;

        /// <summary>
        /// Releases the designer container, if one exists, before the base form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: header, content panel and a fixed 47-pixel footer row. The
        /// first two rows share the remaining height about 14 to 86 percent. Equal minimum and
        /// maximum sizes of 670 by 461 keep the dialog from being resized.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(formCategoryAttributeAddEditDialog));
            textBoxKategorieBeschreibung = new TextBox();
            textBoxKategorieName = new TextBox();
            labelBeschreibung = new cylatroLabel();
            labelName = new cylatroLabel();
            tableLayoutPanel = new TableLayoutPanel();
            _footer = new cylatroDialogFooter();
            _dialogHeader = new cylatroDialogHeader();
            panelContent = new Panel();
            tableLayoutPanel.SuspendLayout();
            panelContent.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxKategorieBeschreibung
            // 
            textBoxKategorieBeschreibung.AcceptsReturn = true;
            textBoxKategorieBeschreibung.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            textBoxKategorieBeschreibung.Location = new System.Drawing.Point(47, 29);
            textBoxKategorieBeschreibung.Multiline = true;
            textBoxKategorieBeschreibung.Name = "textBoxKategorieBeschreibung";
            textBoxKategorieBeschreibung.ScrollBars = ScrollBars.Both;
            textBoxKategorieBeschreibung.Size = new System.Drawing.Size(602, 298);
            textBoxKategorieBeschreibung.TabIndex = 1;
            textBoxKategorieBeschreibung.WordWrap = false;
            // 
            // textBoxKategorieName
            // 
            textBoxKategorieName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxKategorieName.Location = new System.Drawing.Point(47, 3);
            textBoxKategorieName.Name = "textBoxKategorieName";
            textBoxKategorieName.Size = new System.Drawing.Size(602, 20);
            textBoxKategorieName.TabIndex = 0;
            // 
            // labelBeschreibung
            // 
            labelBeschreibung.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelBeschreibung.AutoSize = true;
            labelBeschreibung.BorderColor = System.Drawing.Color.Transparent;
            labelBeschreibung.BorderWidth = 0;
            labelBeschreibung.ForeColor = System.Drawing.Color.Black;
            labelBeschreibung.FromColor = System.Drawing.Color.Transparent;
            labelBeschreibung.Location = new System.Drawing.Point(8, 32);
            labelBeschreibung.Name = "labelBeschreibung";
            labelBeschreibung.OrangeBox = false;
            labelBeschreibung.Size = new System.Drawing.Size(33, 13);
            labelBeschreibung.TabIndex = 3;
            labelBeschreibung.Text = "Wert:";
            labelBeschreibung.ToColor = System.Drawing.Color.Transparent;
            // 
            // labelName
            // 
            labelName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelName.AutoSize = true;
            labelName.BorderColor = System.Drawing.Color.Transparent;
            labelName.BorderWidth = 0;
            labelName.ForeColor = System.Drawing.Color.Black;
            labelName.FromColor = System.Drawing.Color.Transparent;
            labelName.Location = new System.Drawing.Point(3, 6);
            labelName.Name = "labelName";
            labelName.OrangeBox = false;
            labelName.Size = new System.Drawing.Size(38, 13);
            labelName.TabIndex = 2;
            labelName.Text = "Name:";
            labelName.ToColor = System.Drawing.Color.Transparent;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel.Controls.Add(_footer, 0, 2);
            tableLayoutPanel.Controls.Add(_dialogHeader, 0, 0);
            tableLayoutPanel.Controls.Add(panelContent, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 14.39589f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 85.60411f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 47f));
            tableLayoutPanel.Size = new System.Drawing.Size(664, 437);
            tableLayoutPanel.TabIndex = 4;
            // 
            // _footer
            // 
            _footer.BackColor = System.Drawing.SystemColors.Control;
            _footer.Buttons.Add((cylatroFooterItem)resources.GetObject("_footer.Buttons"));
            _footer.Buttons.Add((cylatroFooterItem)resources.GetObject("_footer.Buttons1"));
            _footer.Dock = DockStyle.Fill;
            _footer.Location = new System.Drawing.Point(3, 392);
            _footer.Name = "_footer";
            _footer.Size = new System.Drawing.Size(658, 42);
            _footer.TabIndex = 1;
            _footer.Text = "_footer";
            _footer.ClickedOK += footer_ClickedOK;
            // 
            // _dialogHeader
            // 
            _dialogHeader.BackColor = System.Drawing.Color.White;
            _dialogHeader.Description = "";
            _dialogHeader.Dock = DockStyle.Fill;
            _dialogHeader.HelpImage = (System.Drawing.Image)resources.GetObject("_dialogHeader.HelpImage");
            _dialogHeader.HelpText = "";
            _dialogHeader.HelpUrl = "https://hilfe.example/kategorieattribute";
            _dialogHeader.Location = new System.Drawing.Point(0, 0);
            _dialogHeader.Margin = new Padding(0);
            _dialogHeader.Name = "_dialogHeader";
            _dialogHeader.Size = new System.Drawing.Size(664, 56);
            _dialogHeader.TabIndex = 2;
            _dialogHeader.TextImage = (System.Drawing.Image)resources.GetObject("_dialogHeader.TextImage");
            _dialogHeader.TextResourceName = "";
            // 
            // panelContent
            // 
            panelContent.Controls.Add(labelBeschreibung);
            panelContent.Controls.Add(labelName);
            panelContent.Controls.Add(textBoxKategorieName);
            panelContent.Controls.Add(textBoxKategorieBeschreibung);
            panelContent.Dock = DockStyle.Fill;
            panelContent.Location = new System.Drawing.Point(3, 59);
            panelContent.Name = "panelContent";
            panelContent.Size = new System.Drawing.Size(658, 327);
            panelContent.TabIndex = 0;
            // 
            // formCategoryAttributeAddEditDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(664, 437);
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximumSize = new System.Drawing.Size(670, 461);
            MinimumSize = new System.Drawing.Size(670, 461);
            Name = "formCategoryAttributeAddEditDialog";
            tableLayoutPanel.ResumeLayout(false);
            panelContent.ResumeLayout(false);
            panelContent.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Either the attribute passed in or, after OK in add mode, a newly created one.
        /// </summary>
        public cylatroKategorieattribute oAttribute { get; set; }

        #endregion


        #region Events

        /// <summary>
        /// Übernimmt Name und Wert in das Attribut und schließt den Dialog
        /// </summary>
        void footer_ClickedOK(object sender, System.EventArgs e) {
            // The button is disabled during the handler to block a second click and re-enabled at
            // the end on both paths.
            _buttonDialogOK.Enabled = false;

            // Only the name is required; an empty value is accepted.
            if (StringHelper.isNullOrEmptyOrWhiteSpace(textBoxKategorieName.Text)) {
                cylatroMessageBox.Show("Bitte geben Sie einen Wert für das Attribut an", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } else {
                // In edit mode the caller's instance is changed in place, so the caller sees the
                // new name and value even before the result is checked.
                if (oAttribute == null)
                    oAttribute = new cylatroKategorieattribute();
                
                // Both texts are stored exactly as typed, without trimming. A name such as " Farbe
                // " passes the blank check and keeps its spaces.
                oAttribute.cName = this.textBoxKategorieName.Text;
                oAttribute.cValue = this.textBoxKategorieBeschreibung.Text;

                // Setting DialogResult closes the modal dialog; after a failed check it stays
                // open.
                DialogResult = DialogResult.OK;
            }

            // This also runs after a successful save, so the button is enabled again if the dialog
            // is shown a second time.
            _buttonDialogOK.Enabled = true;
        }

        #endregion
    }
}
