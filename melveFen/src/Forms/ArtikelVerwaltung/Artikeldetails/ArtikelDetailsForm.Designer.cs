using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.DownloadUpload;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Seriennummern;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfigurator;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Variationen;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails
{
    partial class ArtikelDetailsForm
    {
        /// <summary>
        ///   Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///   Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing"> True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False. </param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null) { components.Dispose(); }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        ///   Erforderliche Methode für die Designerunterstützung.
        ///   Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        ///   The contents of this method may not be modified with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ArtikelDetailsForm));
            this.pnlFooter = new privaNix.cylatroDialogFooter();
            this.layMain = new TableLayoutPanel();
            this.tabMasterContainer = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.ctrlArtikelAllgemein = new ArtikelAllgemeinUserControl();
            this.tabDescription = new System.Windows.Forms.TabPage();
            this.ctrlArtikelBeschreibungen = new ArtikelBeschreibungenControl();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.grpMisc = new System.Windows.Forms.GroupBox();
            this.layMisc = new TableLayoutPanel();
            this.ctrlInfMisc = new ArtikelSonstigeInformationenControl();
            this.ctrlXSellItems = new ArtikelCrossSellingArtikelControl();
            this.ctrlCrossSellingGruppen = new ArtikelCrossSellingGruppenControl();
            this.tabSerials = new System.Windows.Forms.TabPage();
            this.ctrlSerialNumbers = new ArtikelSeriennummernControl();
            this.tabVariations = new System.Windows.Forms.TabPage();
            this.ctrlVariations = new ArtikelVariationenControl();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.layPictures = new TableLayoutPanel();
            this.ctrlPicDrag = new ArtikelBildAnzeigeControl();
            this.ctrlPics = new ArtikelBilderVerwaltenControl();
            this.tabBOM = new System.Windows.Forms.TabPage();
            this.layBom = new TableLayoutPanel();
            this.ctrlConfigurator = new ArtikelKonfiguratorControl();
            this.ctrlBom = new ArtikelStuecklisteControl();
            this.tabFiles = new System.Windows.Forms.TabPage();
            this.layFiles = new TableLayoutPanel();
            this.ctrlDownloads = new ArtikelDownloadDateienControl();
            this.ctrlUploads = new ArtikelUploadDateienControl();
            this.ctrlHeader = new privaNix.cylatroDialogHeader();
            this.layMain.SuspendLayout();
            this.tabMasterContainer.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabDescription.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.grpMisc.SuspendLayout();
            this.layMisc.SuspendLayout();
            this.tabSerials.SuspendLayout();
            this.tabVariations.SuspendLayout();
            this.tabPictures.SuspendLayout();
            this.layPictures.SuspendLayout();
            this.tabBOM.SuspendLayout();
            this.layBom.SuspendLayout();
            this.tabFiles.SuspendLayout();
            this.layFiles.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlFooter
            //
            this.pnlFooter.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("pnlFooter.Buttons"));
            this.pnlFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("pnlFooter.Buttons1"));
            this.pnlFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("pnlFooter.Buttons2"));
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 641);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(971, 42);
            this.pnlFooter.TabIndex = 2;
            this.pnlFooter.Text = "cylatroDialogFooter1";
            //
            // layMain
            //
            this.layMain.ColumnCount = 2;
            this.layMain.ColumnStyles.Add(new ColumnStyle());
            this.layMain.ColumnStyles.Add(new ColumnStyle());
            this.layMain.Controls.Add(this.tabMasterContainer, 1, 0);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 50);
            this.layMain.Name = "layMain";
            this.layMain.RowCount = 1;
            this.layMain.RowStyles.Add(new RowStyle());
            this.layMain.Size = new System.Drawing.Size(971, 591);
            this.layMain.TabIndex = 0;
            //
            // tabMasterContainer
            //
            this.tabMasterContainer.Controls.Add(this.tabGeneral);
            this.tabMasterContainer.Controls.Add(this.tabDescription);
            this.tabMasterContainer.Controls.Add(this.tabMisc);
            this.tabMasterContainer.Controls.Add(this.tabSerials);
            this.tabMasterContainer.Controls.Add(this.tabVariations);
            this.tabMasterContainer.Controls.Add(this.tabPictures);
            this.tabMasterContainer.Controls.Add(this.tabBOM);
            this.tabMasterContainer.Controls.Add(this.tabFiles);
            this.tabMasterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMasterContainer.Location = new System.Drawing.Point(3, 3);
            this.tabMasterContainer.Name = "tabMasterContainer";
            this.tabMasterContainer.SelectedIndex = 0;
            this.tabMasterContainer.Size = new System.Drawing.Size(965, 585);
            this.tabMasterContainer.TabIndex = 0;
            //
            // tabGeneral
            //
            this.tabGeneral.Controls.Add(this.ctrlArtikelAllgemein);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(957, 559);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Allgemein";
            this.tabGeneral.UseVisualStyleBackColor = true;
            //
            // ctrlArtikelAllgemein
            //
            this.ctrlArtikelAllgemein.AutoSize = true;
            this.ctrlArtikelAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlArtikelAllgemein.Location = new System.Drawing.Point(3, 3);
            this.ctrlArtikelAllgemein.Name = "ctrlArtikelAllgemein";
            this.ctrlArtikelAllgemein.Size = new System.Drawing.Size(951, 553);
            this.ctrlArtikelAllgemein.TabIndex = 0;
            //
            // tabDescription
            //
            this.tabDescription.Controls.Add(this.ctrlArtikelBeschreibungen);
            this.tabDescription.Location = new System.Drawing.Point(4, 22);
            this.tabDescription.Name = "tabDescription";
            this.tabDescription.Padding = new Padding(3);
            this.tabDescription.Size = new System.Drawing.Size(957, 559);
            this.tabDescription.TabIndex = 1;
            this.tabDescription.Text = "Beschreibung";
            this.tabDescription.UseVisualStyleBackColor = true;
            //
            // ctrlArtikelBeschreibungen
            //
            this.ctrlArtikelBeschreibungen.AutoSize = true;
            this.ctrlArtikelBeschreibungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlArtikelBeschreibungen.Location = new System.Drawing.Point(3, 3);
            this.ctrlArtikelBeschreibungen.Name = "ctrlArtikelBeschreibungen";
            this.ctrlArtikelBeschreibungen.Size = new System.Drawing.Size(951, 553);
            this.ctrlArtikelBeschreibungen.TabIndex = 0;
            //
            // tabMisc
            //
            this.tabMisc.Controls.Add(this.grpMisc);
            this.tabMisc.Location = new System.Drawing.Point(4, 22);
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Padding = new Padding(3);
            this.tabMisc.Size = new System.Drawing.Size(957, 559);
            this.tabMisc.TabIndex = 2;
            this.tabMisc.Text = "Sonstiges";
            this.tabMisc.UseVisualStyleBackColor = true;
            //
            // grpMisc
            //
            this.grpMisc.AutoSize = true;
            this.grpMisc.Controls.Add(this.layMisc);
            this.grpMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMisc.Location = new System.Drawing.Point(3, 3);
            this.grpMisc.Name = "grpMisc";
            this.grpMisc.Size = new System.Drawing.Size(951, 553);
            this.grpMisc.TabIndex = 0;
            this.grpMisc.TabStop = false;
            this.grpMisc.Text = "Sonstiges";
            //
            // layMisc
            //
            this.layMisc.AutoSize = true;
            this.layMisc.ColumnCount = 2;
            this.layMisc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.28571F));
            this.layMisc.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.71429F));
            this.layMisc.Controls.Add(this.ctrlInfMisc, 0, 0);
            this.layMisc.Controls.Add(this.ctrlXSellItems, 1, 1);
            this.layMisc.Controls.Add(this.ctrlCrossSellingGruppen, 0, 1);
            this.layMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMisc.Location = new System.Drawing.Point(3, 16);
            this.layMisc.Name = "layMisc";
            this.layMisc.RowCount = 2;
            this.layMisc.RowStyles.Add(new RowStyle(SizeType.Percent, 44.94382F));
            this.layMisc.RowStyles.Add(new RowStyle(SizeType.Percent, 55.05618F));
            this.layMisc.Size = new System.Drawing.Size(945, 534);
            this.layMisc.TabIndex = 0;
            //
            // ctrlInfMisc
            //
            this.ctrlInfMisc.AutoSize = true;
            this.layMisc.SetColumnSpan(this.ctrlInfMisc, 2);
            this.ctrlInfMisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlInfMisc.Location = new System.Drawing.Point(3, 3);
            this.ctrlInfMisc.Name = "ctrlInfMisc";
            this.ctrlInfMisc.Size = new System.Drawing.Size(939, 234);
            this.ctrlInfMisc.TabIndex = 0;
            //
            // ctrlXSellItems
            //
            this.ctrlXSellItems.AutoSize = true;
            this.ctrlXSellItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlXSellItems.Location = new System.Drawing.Point(326, 243);
            this.ctrlXSellItems.Name = "ctrlXSellItems";
            this.ctrlXSellItems.Size = new System.Drawing.Size(616, 288);
            this.ctrlXSellItems.TabIndex = 2;
            //
            // ctrlCrossSellingGruppen
            //
            this.ctrlCrossSellingGruppen.AutoSize = true;
            this.ctrlCrossSellingGruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCrossSellingGruppen.Location = new System.Drawing.Point(3, 243);
            this.ctrlCrossSellingGruppen.Name = "ctrlCrossSellingGruppen";
            this.ctrlCrossSellingGruppen.Size = new System.Drawing.Size(317, 288);
            this.ctrlCrossSellingGruppen.TabIndex = 3;
            //
            // tabSerials
            //
            this.tabSerials.Controls.Add(this.ctrlSerialNumbers);
            this.tabSerials.Location = new System.Drawing.Point(4, 22);
            this.tabSerials.Name = "tabSerials";
            this.tabSerials.Padding = new Padding(3);
            this.tabSerials.Size = new System.Drawing.Size(957, 559);
            this.tabSerials.TabIndex = 5;
            this.tabSerials.Text = "Serien - Nrn.";
            this.tabSerials.UseVisualStyleBackColor = true;
            //
            // ctrlSerialNumbers
            //
            this.ctrlSerialNumbers.AutoSize = true;
            this.ctrlSerialNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSerialNumbers.Location = new System.Drawing.Point(3, 3);
            this.ctrlSerialNumbers.Name = "ctrlSerialNumbers";
            this.ctrlSerialNumbers.Size = new System.Drawing.Size(951, 553);
            this.ctrlSerialNumbers.TabIndex = 0;
            //
            // tabVariations
            //
            this.tabVariations.Controls.Add(this.ctrlVariations);
            this.tabVariations.Location = new System.Drawing.Point(4, 22);
            this.tabVariations.Name = "tabVariations";
            this.tabVariations.Padding = new Padding(3);
            this.tabVariations.Size = new System.Drawing.Size(957, 559);
            this.tabVariations.TabIndex = 6;
            this.tabVariations.Text = "Variationen";
            this.tabVariations.UseVisualStyleBackColor = true;
            //
            // ctrlVariations
            //
            this.ctrlVariations.AutoSize = true;
            this.ctrlVariations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlVariations.Location = new System.Drawing.Point(3, 3);
            this.ctrlVariations.Name = "ctrlVariations";
            this.ctrlVariations.Size = new System.Drawing.Size(951, 553);
            this.ctrlVariations.TabIndex = 0;
            //
            // tabPictures
            //
            this.tabPictures.Controls.Add(this.layPictures);
            this.tabPictures.Location = new System.Drawing.Point(4, 22);
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.Padding = new Padding(3);
            this.tabPictures.Size = new System.Drawing.Size(957, 559);
            this.tabPictures.TabIndex = 3;
            this.tabPictures.Text = "Bilder";
            this.tabPictures.UseVisualStyleBackColor = true;
            //
            // TableLayoutPanel3
            //
            this.layPictures.ColumnCount = 1;
            this.layPictures.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layPictures.Controls.Add(this.ctrlPicDrag, 0, 1);
            this.layPictures.Controls.Add(this.ctrlPics, 0, 0);
            this.layPictures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layPictures.Location = new System.Drawing.Point(3, 3);
            this.layPictures.Name = "TableLayoutPanel3";
            this.layPictures.RowCount = 2;
            this.layPictures.RowStyles.Add(new RowStyle(SizeType.Percent, 47F));
            this.layPictures.RowStyles.Add(new RowStyle(SizeType.Percent, 53F));
            this.layPictures.Size = new System.Drawing.Size(951, 553);
            this.layPictures.TabIndex = 0;
            //
            // ctrlPicDrag
            //
            this.ctrlPicDrag.AutoSize = true;
            this.ctrlPicDrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPicDrag.Location = new System.Drawing.Point(0, 259);
            this.ctrlPicDrag.Margin = new Padding(0);
            this.ctrlPicDrag.Name = "ctrlPicDrag";
            this.ctrlPicDrag.Size = new System.Drawing.Size(951, 294);
            this.ctrlPicDrag.TabIndex = 0;
            //
            // ctrlPics
            //
            this.ctrlPics.AutoSize = true;
            this.ctrlPics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPics.Location = new System.Drawing.Point(0, 0);
            this.ctrlPics.Margin = new Padding(0);
            this.ctrlPics.Name = "ctrlPics";
            this.ctrlPics.Size = new System.Drawing.Size(951, 259);
            this.ctrlPics.TabIndex = 1;
            //
            // tabBOM
            //
            this.tabBOM.Controls.Add(this.layBom);
            this.tabBOM.Location = new System.Drawing.Point(4, 22);
            this.tabBOM.Name = "tabBOM";
            this.tabBOM.Padding = new Padding(3);
            this.tabBOM.Size = new System.Drawing.Size(957, 559);
            this.tabBOM.TabIndex = 7;
            this.tabBOM.Text = "Stückliste / Konfigurator";
            this.tabBOM.UseVisualStyleBackColor = true;
            //
            // TableLayoutPanel6
            //
            this.layBom.ColumnCount = 1;
            this.layBom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layBom.Controls.Add(this.ctrlConfigurator, 0, 1);
            this.layBom.Controls.Add(this.ctrlBom, 0, 0);
            this.layBom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layBom.Location = new System.Drawing.Point(3, 3);
            this.layBom.Name = "TableLayoutPanel6";
            this.layBom.RowCount = 2;
            this.layBom.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layBom.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layBom.Size = new System.Drawing.Size(951, 553);
            this.layBom.TabIndex = 0;
            //
            // ctrlConfigurator
            //
            this.ctrlConfigurator.AutoSize = true;
            this.ctrlConfigurator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlConfigurator.Location = new System.Drawing.Point(0, 276);
            this.ctrlConfigurator.Margin = new Padding(0);
            this.ctrlConfigurator.Name = "ctrlConfigurator";
            this.ctrlConfigurator.Size = new System.Drawing.Size(951, 277);
            this.ctrlConfigurator.TabIndex = 0;
            //
            // ctrlBom
            //
            this.ctrlBom.AutoSize = true;
            this.ctrlBom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBom.Location = new System.Drawing.Point(0, 0);
            this.ctrlBom.Margin = new Padding(0);
            this.ctrlBom.Name = "ctrlBom";
            this.ctrlBom.Size = new System.Drawing.Size(951, 276);
            this.ctrlBom.TabIndex = 1;
            //
            // tabFiles
            //
            this.tabFiles.Controls.Add(this.layFiles);
            this.tabFiles.Location = new System.Drawing.Point(4, 22);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Padding = new Padding(3);
            this.tabFiles.Size = new System.Drawing.Size(957, 559);
            this.tabFiles.TabIndex = 4;
            this.tabFiles.Text = "Dateien / Downloads";
            this.tabFiles.UseVisualStyleBackColor = true;
            //
            // TableLayoutPanel5
            //
            this.layFiles.ColumnCount = 1;
            this.layFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layFiles.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.layFiles.Controls.Add(this.ctrlDownloads, 0, 1);
            this.layFiles.Controls.Add(this.ctrlUploads, 0, 0);
            this.layFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layFiles.Location = new System.Drawing.Point(3, 3);
            this.layFiles.Name = "TableLayoutPanel5";
            this.layFiles.RowCount = 2;
            this.layFiles.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layFiles.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layFiles.Size = new System.Drawing.Size(951, 553);
            this.layFiles.TabIndex = 0;
            //
            // ctrlDownloads
            //
            this.ctrlDownloads.AutoSize = true;
            this.ctrlDownloads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDownloads.Location = new System.Drawing.Point(0, 276);
            this.ctrlDownloads.Margin = new Padding(0);
            this.ctrlDownloads.Name = "ctrlDownloads";
            this.ctrlDownloads.Size = new System.Drawing.Size(951, 277);
            this.ctrlDownloads.TabIndex = 0;
            //
            // ctrlUploads
            //
            this.ctrlUploads.AutoSize = true;
            this.ctrlUploads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlUploads.Location = new System.Drawing.Point(0, 0);
            this.ctrlUploads.Margin = new Padding(0);
            this.ctrlUploads.Name = "ctrlUploads";
            this.ctrlUploads.Size = new System.Drawing.Size(951, 276);
            this.ctrlUploads.TabIndex = 1;
            //
            // tlpHeader
            //
            this.ctrlHeader.BackColor = System.Drawing.Color.White;
            this.ctrlHeader.Description = "";
            this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlHeader.HelpImage = null;
            this.ctrlHeader.HelpText = "";
            this.ctrlHeader.HelpUrl = "";
            this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
            this.ctrlHeader.Margin = new Padding(0);
            this.ctrlHeader.Name = "tlpHeader";
            this.ctrlHeader.Size = new System.Drawing.Size(971, 50);
            this.ctrlHeader.TabIndex = 1;
            this.ctrlHeader.TextImage = (System.Drawing.Image)resources.GetObject("tlpHeader.TextImage");
            this.ctrlHeader.TextResourceName = "";
            //
            // ArtikelDetailsForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 683);
            this.Controls.Add(this.layMain);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.ctrlHeader);
            this.MinimumSize = new System.Drawing.Size(987, 721);
            this.Name = "ArtikelDetailsForm";
            this.Text = "Artikel - Allgemein";
            this.layMain.ResumeLayout(false);
            this.tabMasterContainer.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabDescription.ResumeLayout(false);
            this.tabDescription.PerformLayout();
            this.tabMisc.ResumeLayout(false);
            this.tabMisc.PerformLayout();
            this.grpMisc.ResumeLayout(false);
            this.grpMisc.PerformLayout();
            this.layMisc.ResumeLayout(false);
            this.layMisc.PerformLayout();
            this.tabSerials.ResumeLayout(false);
            this.tabSerials.PerformLayout();
            this.tabVariations.ResumeLayout(false);
            this.tabVariations.PerformLayout();
            this.tabPictures.ResumeLayout(false);
            this.layPictures.ResumeLayout(false);
            this.layPictures.PerformLayout();
            this.tabBOM.ResumeLayout(false);
            this.layBom.ResumeLayout(false);
            this.layBom.PerformLayout();
            this.tabFiles.ResumeLayout(false);
            this.layFiles.ResumeLayout(false);
            this.layFiles.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private privaNix.cylatroDialogHeader ctrlHeader;
        private privaNix.cylatroDialogFooter pnlFooter;
        private TableLayoutPanel layMain;
        private System.Windows.Forms.TabControl tabMasterContainer;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabDescription;
        private System.Windows.Forms.TabPage tabMisc;
        private System.Windows.Forms.TabPage tabPictures;
        private System.Windows.Forms.TabPage tabFiles;
        private System.Windows.Forms.TabPage tabSerials;
        private System.Windows.Forms.TabPage tabVariations;
        private ArtikelBeschreibungenControl ctrlArtikelBeschreibungen;
        private ArtikelSeriennummernControl ctrlSerialNumbers;
        private ArtikelVariationenControl ctrlVariations;
        private System.Windows.Forms.TabPage tabBOM;
        private TableLayoutPanel layPictures;
        private ArtikelBildAnzeigeControl ctrlPicDrag;
        private ArtikelBilderVerwaltenControl ctrlPics;
        private TableLayoutPanel layBom;
        private ArtikelKonfiguratorControl ctrlConfigurator;
        private ArtikelStuecklisteControl ctrlBom;
        private TableLayoutPanel layFiles;
        private ArtikelDownloadDateienControl ctrlDownloads;
        private ArtikelUploadDateienControl ctrlUploads;
        private System.Windows.Forms.GroupBox grpMisc;
        private TableLayoutPanel layMisc;
        private ArtikelSonstigeInformationenControl ctrlInfMisc;
        private ArtikelCrossSellingArtikelControl ctrlXSellItems;
        private ArtikelCrossSellingGruppenControl ctrlCrossSellingGruppen;
        private ArtikelAllgemeinUserControl ctrlArtikelAllgemein;
    }
}
