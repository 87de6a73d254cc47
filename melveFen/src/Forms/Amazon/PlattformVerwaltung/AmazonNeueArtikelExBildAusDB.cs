/*
 * Lets the user pick one stored image of an article: the constructor defines four list columns,
 * loads the article's images with FillByArtikel and binds them to the list view. Each selection
 * change decodes the chosen row's pict bytes into the preview box and copies its size, number and
 * path into the detail labels. OK and Abbrechen only set DialogResult and close the form, so the
 * image that was selected last stays available to the caller afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using prireTec.classes.solsaTec;


namespace melveFen.Forms.Amazon.PlattformVerwaltung {
    /// <summary>
    /// Dialog listing the stored images of one article; the caller reads ArtikelBildSelected after
    /// the dialog closes with OK.
    /// </summary>
    public class AmazonNeueArtikelExBildAusDB : talteNor.cylatroForm.cylatroForm {
        /// <summary>
        /// Designer container; Dispose releases it when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
        private PictureBox pictureBox1;
        private Button AbbrechenButton;
        private Button OkButton;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label6;
        private Label label5;

        /// <summary>
        /// Created empty in the constructor, filled once by FillByArtikel and then handed to the
        /// list view as its data source.
        /// </summary>
        private prireTec.classes.solsaTec.jallaZabildList artikelbildList;
        /// <summary>
        /// Written only by the selection handler and exposed through ArtikelBildSelected.
        /// </summary>
        private jallaZabild selectedArtikelbild;

        /// <summary>
        /// Null when no row is selected, so an OK result can still come with no image.
        /// </summary>
        public jallaZabild ArtikelBildSelected {
            get { return selectedArtikelbild; }
        }

        /// <summary>
        /// oArtikel is used only to choose which images FillByArtikel loads.
        /// </summary>
        public AmazonNeueArtikelExBildAusDB(jallaZa oArtikel) {
            InitializeComponent();

            artikelbildList = new jallaZabildList();

            // Setup must follow InitializeComponent, which resets ListViewID and cylatroObjectType to
            // defaults.
            cylatroListViewEx1.ListViewID = 27;
            // The selection handler casts SelectedCYLATROObjects entries to jallaZabild, so this
            // type has to match the objects held in artikelbildList.
            cylatroListViewEx1.cylatroObjectType = typeof(jallaZabild);
            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> dataListViewHeader = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            {
                // Each header maps a column position and title to a property name on
                // jallaZabild; the name must match the property exactly.
                talteNor.cylatroListViewEx.cylatroListViewExHeader newListViewHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1,
                                                                                                                                   0,
                                                                                                                                   "Nummer",
                    /*CHL*/                                                                                                            @"nNr");
                dataListViewHeader.Add(newListViewHeader);
            }
            {
                // The column shows nSize, the same value the handler writes into label2.
                talteNor.cylatroListViewEx.cylatroListViewExHeader newListViewHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2,
                                                                                                                                   0,
                                                                                                                                   "Größe",
                    /*CHL*/                                                                                                            @"nSize");
                dataListViewHeader.Add(newListViewHeader);
            }
            {
                talteNor.cylatroListViewEx.cylatroListViewExHeader newListViewHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3,
                                                                                                                                   0,
                                                                                                                                   "Verlinkt",
                    /*CHL*/                                                                                                            @"bAktiv");
                // Raw "Y"/"N" values of bAktiv are shown as "Ja"/"Nein".
                newListViewHeader.ValueMappings.pushValue("Y", "Ja");
                newListViewHeader.ValueMappings.pushValue("N", "Nein");
                dataListViewHeader.Add(newListViewHeader);
            }

            {
                talteNor.cylatroListViewEx.cylatroListViewExHeader newListViewHeader = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4,
                                                                                                                                   0,
                                                                                                                                   "Erstellt",
                    /*CHL*/                                                                                                            @"erstellt");
                // The creation timestamp is shown with both date and time.
                newListViewHeader.DateFormat = talteNor.cylatroListViewEx.cylatroListViewExHeader.DateTimeFormat.DateAndTime;
                dataListViewHeader.Add(newListViewHeader);
            }

            // Headers are set before the data list, and the list is filled before it is handed to
            // the view.
            cylatroListViewEx1.setListViewHeader(dataListViewHeader);
            // The images are loaded only here, so the list reflects the database state when the
            // dialog is created and is not refreshed afterwards.
            artikelbildList.FillByArtikel(oArtikel);
            cylatroListViewEx1.setDataObjectList(artikelbildList, false);
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls, turns on VirtualMode in details view, and wires
        /// SelectedIndexChanged and both button Click handlers.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonNeueArtikelExBildAusDB));
            cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            pictureBox1 = new PictureBox();
            AbbrechenButton = new Button();
            OkButton = new Button();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            label2 = new Label();
            label1 = new Label();
            label4 = new Label();
            label3 = new Label();
            label6 = new Label();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize) pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // cylatroListViewEx1
            // 
            cylatroListViewEx1.AllowColumnReorder = true;
            cylatroListViewEx1.AutoEvents = true;
            cylatroListViewEx1.AutoResizeLastColumn = false;
            cylatroListViewEx1.DataCountSummary = "";
            cylatroListViewEx1.DontMoveEditControl = false;
            cylatroListViewEx1.DontUseNotEditableRows = false;
            cylatroListViewEx1.EditableCellColor = Color.LightPink;
            cylatroListViewEx1.FilterVerunden = true;
            cylatroListViewEx1.FullRowSelect = true;
            cylatroListViewEx1.GridLines = true;
            cylatroListViewEx1.HeaderImageWidth = 16;
            cylatroListViewEx1.HelpButton = null;
            cylatroListViewEx1.HelpURL = "";
            cylatroListViewEx1.HelpURLMulti = null;
            cylatroListViewEx1.HideSelection = false;
            cylatroListViewEx1.InitalCheckedStatus = true;
            cylatroListViewEx1.ItemHeight = 16;
            cylatroListViewEx1.CYLATROCheckBoxes = false;
            cylatroListViewEx1.cylatroListViewItems = new ListViewItem[0];
            cylatroListViewEx1.cylatroObjectType = null;
            cylatroListViewEx1.ListViewID = 0;
            cylatroListViewEx1.Location = new Point(12, 53);
            cylatroListViewEx1.Name = "cylatroListViewEx1";
            cylatroListViewEx1.NotEditableRows = (List<int>) resources.GetObject("cylatroListViewEx1.NotEditableRows");
            cylatroListViewEx1.OptSQL = (List<string>) resources.GetObject("cylatroListViewEx1.OptSQL");
            cylatroListViewEx1.RefreshAllowed = true;
            cylatroListViewEx1.SaveButton = null;
            cylatroListViewEx1.ShowEditToolTip = false;
            cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            cylatroListViewEx1.Size = new Size(775, 174);
            cylatroListViewEx1.SQLFrame = null;
            cylatroListViewEx1.SQLOverFill = (List<string>) resources.GetObject("cylatroListViewEx1.SQLOverFill");
            cylatroListViewEx1.SummaryControl = null;
            cylatroListViewEx1.TabIndex = 1;
            cylatroListViewEx1.ToggleWhiteAndGray = false;
            cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx1.View = View.Details;
            cylatroListViewEx1.VirtualMode = true;
            cylatroListViewEx1.VisibleRows = 60;
            cylatroListViewEx1.SelectedIndexChanged += new EventHandler(cylatroListViewEx1_SelectedIndexChanged);
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = Color.White;
            cylatroDialogHeader1.Description = "Bitte wählen Sie ein Bild des Artikels aus.";
            cylatroDialogHeader1.Dock = DockStyle.Top;
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = "";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new Point(0, 0);
            cylatroDialogHeader1.Margin = new Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new Size(799, 50);
            cylatroDialogHeader1.TabIndex = 0;
            cylatroDialogHeader1.Text = "Artikelbild auswählen";
            cylatroDialogHeader1.TextImage = (Image) resources.GetObject("cylatroDialogHeader1.TextImage");
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pictureBox1.BackgroundImage = melveFen.Properties.Resources.raster;
            pictureBox1.Location = new Point(12, 233);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(200, 200);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // AbbrechenButton
            // 
            AbbrechenButton.Location = new Point(702, 410);
            AbbrechenButton.Name = "AbbrechenButton";
            AbbrechenButton.Size = new Size(85, 23);
            AbbrechenButton.TabIndex = 3;
            AbbrechenButton.Text = "Abbrechen";
            AbbrechenButton.UseVisualStyleBackColor = true;
            AbbrechenButton.Click += new EventHandler(AbbrechenButton_Click);
            // 
            // OkButton
            // 
            OkButton.Location = new Point(611, 410);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(85, 23);
            OkButton.TabIndex = 3;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += new EventHandler(OkButton_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Location = new Point(218, 233);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(387, 200);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Bildinformationen";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.4f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77.6f));
            tableLayoutPanel1.Controls.Add(label2, 1, 2);
            tableLayoutPanel1.Controls.Add(label1, 0, 2);
            tableLayoutPanel1.Controls.Add(label4, 1, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label6, 1, 0);
            tableLayoutPanel1.Controls.Add(label5, 0, 0);
            tableLayoutPanel1.Location = new Point(6, 19);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            tableLayoutPanel1.Size = new Size(375, 175);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(86, 60);
            label2.Name = "label2";
            label2.Size = new Size(286, 30);
            label2.TabIndex = 5;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 60);
            label1.Name = "label1";
            label1.Size = new Size(77, 30);
            label1.TabIndex = 4;
            label1.Text = "Größe:";
            // 
            // label4
            // 
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(86, 30);
            label4.Name = "label4";
            label4.Size = new Size(286, 30);
            label4.TabIndex = 3;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(3, 30);
            label3.Name = "label3";
            label3.Size = new Size(77, 30);
            label3.TabIndex = 2;
            label3.Text = "Nummer:";
            // 
            // label6
            // 
            label6.Dock = DockStyle.Fill;
            label6.Location = new Point(86, 0);
            label6.Name = "label6";
            label6.Size = new Size(286, 30);
            label6.TabIndex = 1;
            // 
            // label5
            // 
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(3, 0);
            label5.Name = "label5";
            label5.Size = new Size(77, 30);
            label5.TabIndex = 0;
            label5.Text = "Pfad:";
            // 
            // AmazonNeueArtikelExBildAusDB
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(799, 445);
            Controls.Add(groupBox1);
            Controls.Add(OkButton);
            Controls.Add(AbbrechenButton);
            Controls.Add(pictureBox1);
            Controls.Add(cylatroListViewEx1);
            Controls.Add(cylatroDialogHeader1);
            Name = "AmazonNeueArtikelExBildAusDB";
            Text = "Artikelbild aus Datenbank";
            ((System.ComponentModel.ISupportInitialize) pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Keeps the preview, the detail labels and selectedArtikelbild in step with the current
        /// row.
        /// </summary>
        private void cylatroListViewEx1_SelectedIndexChanged(object sender, EventArgs e) {
            // With no selection the preview and the selection are cleared, but the detail labels
            // keep the last image's values.
            Image previousImage = pictureBox1.Image;
            // SelectedIndexChanged also fires when a selection is removed, which arrives here as
            // an empty index list.
            if (cylatroListViewEx1.SelectedIndices.Count == 0) {
                pictureBox1.Image = null;
                if (previousImage != null) {
                    previousImage.Dispose();
                }
                selectedArtikelbild = null;
                return;
            }

            // Only the first selected row is used.
            selectedArtikelbild = (jallaZabild) cylatroListViewEx1.SelectedCYLATROObjects[0];
            // The stream stays open because Image.FromStream needs it for the lifetime of the
            // image.
            MemoryStream stream = new MemoryStream(selectedArtikelbild.pict);
            // The new image is assigned before the old one is disposed, so the PictureBox never
            // paints an already disposed image.
            pictureBox1.Image = Image.FromStream(stream);
            if (previousImage != null) {
                previousImage.Dispose();
            }

            // The value labels sit in the right column next to their captions: label2 beside
            // "Größe:", label4 beside "Nummer:" and label6 beside "Pfad:".
            label2.Text = selectedArtikelbild.nSize.ToString();
            label4.Text = selectedArtikelbild.nNr.ToString();
            label6.Text = selectedArtikelbild.cPath;
        }

        private void AbbrechenButton_Click(object sender, EventArgs e) {
            // Cancel reports Abort, not Cancel, so callers must test for OK rather than for
            // Cancel.
            DialogResult = DialogResult.Abort;
            // Close ends the modal loop, and the caller then sees the Abort result set above.
            Close();
        }

        private void OkButton_Click(object sender, EventArgs e) {
            // OK is returned whether or not a row is selected; the caller has to check
            // ArtikelBildSelected for null itself.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
