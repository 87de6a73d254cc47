using melveFen.Classes;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;

namespace melveFen.Forms.Versand
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using melveFen.Classes.License;
    using privaNix;
    using talteNor;
    using talteNor.cylatroForm;
    using talteNor.cylatroListViewEx;
    using talteNor.cylatroListViewEx.Filter;
    using prireTec;
    using lormeDor;
    using mellaRel.StructsAndEnums;
    using melveFen.Classes.CppConnector;
    using melveFen.Forms.Versand.Lieferschein;
    using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur;
    using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;

    using melveFen.Forms.WawiSettings;

    public partial class LieferscheinListe
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LieferscheinListe));
            this.panel1 = new System.Windows.Forms.Panel();
            this.versandLieferscheinListe_DatenSenden = new System.Windows.Forms.Button();
            this.versandLieferscheinListe_HittaAnzahl = new System.Windows.Forms.Label();
            this.buttonVersandadressenExport = new System.Windows.Forms.Button();
            this.VersandLieferscheinListe_VersandSetzen = new System.Windows.Forms.Button();
            this.versandLieferscheinListe_VersandZuruecksetzen = new System.Windows.Forms.Button();
            this.versandLieferscheinListe_Bearbeiten = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cylatroListViewExFilterDateTime = new talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter();
            this.buttonHilfe = new System.Windows.Forms.Button();
            this.cylatroListViewExFilterComboboxVersandart = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.showDones = new privaNix.cylatroCheckBox();
            this.cylatroListViewExFilterComboboxVersandModus = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroPackageNumbernFilter = new talteNor.cylatroTextBox();
            this.versandLieferscheinListe_Reset = new System.Windows.Forms.Button();
            this.buttonSuchen = new System.Windows.Forms.Button();
            this.cylatroLastNameFilter = new talteNor.cylatroTextBox();
            this.cylatroDeliveryNoteFilter = new talteNor.cylatroTextBox();
            this.cylatroOrderNoFilter = new talteNor.cylatroTextBox();
            this.cylatroListViewEx_LieferscheinList = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuStrip_Teilmengenaktion = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.contextMenuStrip_LieferscheinList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenArtikel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ausgabeControl_Lieferscheine = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip_Teilmengenaktion.SuspendLayout();
            this.contextMenuStrip_LieferscheinList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.ausgabeControl_Lieferscheine);
            this.panel1.Controls.Add(this.versandLieferscheinListe_DatenSenden);
            this.panel1.Controls.Add(this.versandLieferscheinListe_HittaAnzahl);
            this.panel1.Controls.Add(this.buttonVersandadressenExport);
            this.panel1.Controls.Add(this.VersandLieferscheinListe_VersandSetzen);
            this.panel1.Controls.Add(this.versandLieferscheinListe_VersandZuruecksetzen);
            this.panel1.Controls.Add(this.versandLieferscheinListe_Bearbeiten);
            this.panel1.Location = new System.Drawing.Point(3, 316);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(999, 30);
            this.panel1.TabIndex = 3;
            // 
            // versandLieferscheinListe_DatenSenden
            // 
            this.versandLieferscheinListe_DatenSenden.Location = new System.Drawing.Point(386, 4);
            this.versandLieferscheinListe_DatenSenden.Name = "versandLieferscheinListe_DatenSenden";
            this.versandLieferscheinListe_DatenSenden.Size = new System.Drawing.Size(154, 23);
            this.versandLieferscheinListe_DatenSenden.TabIndex = 4;
            this.versandLieferscheinListe_DatenSenden.Text = "Versanddaten importieren";
            this.versandLieferscheinListe_DatenSenden.UseVisualStyleBackColor = true;
            this.versandLieferscheinListe_DatenSenden.Click += new System.EventHandler(this.versandLieferscheinListe_DatenSenden_Click);
            // 
            // versandLieferscheinListe_HittaAnzahl
            // 
            this.versandLieferscheinListe_HittaAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.versandLieferscheinListe_HittaAnzahl.Location = new System.Drawing.Point(826, 2);
            this.versandLieferscheinListe_HittaAnzahl.Name = "versandLieferscheinListe_HittaAnzahl";
            this.versandLieferscheinListe_HittaAnzahl.Size = new System.Drawing.Size(170, 16);
            this.versandLieferscheinListe_HittaAnzahl.TabIndex = 5;
            this.versandLieferscheinListe_HittaAnzahl.Text = "Anzahl";
            this.versandLieferscheinListe_HittaAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonVersandadressenExport
            // 
            this.buttonVersandadressenExport.BackColor = System.Drawing.SystemColors.Control;
            this.buttonVersandadressenExport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.buttonVersandadressenExport.Location = new System.Drawing.Point(257, 4);
            this.buttonVersandadressenExport.Name = "buttonVersandadressenExport";
            this.buttonVersandadressenExport.Size = new System.Drawing.Size(123, 23);
            this.buttonVersandadressenExport.TabIndex = 3;
            this.buttonVersandadressenExport.Text = "Versandadressen &exportieren";
            this.buttonVersandadressenExport.UseVisualStyleBackColor = true;
            this.buttonVersandadressenExport.Click += new System.EventHandler(this.buttonVersandadressenExport_Click);
            // 
            // VersandLieferscheinListe_VersandSetzen
            // 
            this.VersandLieferscheinListe_VersandSetzen.BackColor = System.Drawing.SystemColors.Control;
            this.VersandLieferscheinListe_VersandSetzen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.VersandLieferscheinListe_VersandSetzen.Location = new System.Drawing.Point(149, 4);
            this.VersandLieferscheinListe_VersandSetzen.Name = "VersandLieferscheinListe_VersandSetzen";
            this.VersandLieferscheinListe_VersandSetzen.Size = new System.Drawing.Size(102, 23);
            this.VersandLieferscheinListe_VersandSetzen.TabIndex = 2;
            this.VersandLieferscheinListe_VersandSetzen.Text = "Versand setzen";
            this.VersandLieferscheinListe_VersandSetzen.UseVisualStyleBackColor = true;
            this.VersandLieferscheinListe_VersandSetzen.Click += new System.EventHandler(this.VersandLieferscheinListe_VersandSetzen_Click);
            // 
            // versandLieferscheinListe_VersandZuruecksetzen
            // 
            this.versandLieferscheinListe_VersandZuruecksetzen.BackColor = System.Drawing.SystemColors.Control;
            this.versandLieferscheinListe_VersandZuruecksetzen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.versandLieferscheinListe_VersandZuruecksetzen.Location = new System.Drawing.Point(77, 4);
            this.versandLieferscheinListe_VersandZuruecksetzen.Name = "versandLieferscheinListe_VersandZuruecksetzen";
            this.versandLieferscheinListe_VersandZuruecksetzen.Size = new System.Drawing.Size(66, 23);
            this.versandLieferscheinListe_VersandZuruecksetzen.TabIndex = 1;
            this.versandLieferscheinListe_VersandZuruecksetzen.Text = "Versand zurücksetzen";
            this.toolTip1.SetToolTip(this.versandLieferscheinListe_VersandZuruecksetzen, "Ausgewählte Lieferscheine zurücksetzen");
            this.versandLieferscheinListe_VersandZuruecksetzen.UseVisualStyleBackColor = true;
            this.versandLieferscheinListe_VersandZuruecksetzen.Click += new System.EventHandler(this.versandLieferscheinListe_VersandZuruecksetzen_Click);
            // 
            // versandLieferscheinListe_Bearbeiten
            // 
            this.versandLieferscheinListe_Bearbeiten.BackColor = System.Drawing.SystemColors.Control;
            this.versandLieferscheinListe_Bearbeiten.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.versandLieferscheinListe_Bearbeiten.Location = new System.Drawing.Point(0, 4);
            this.versandLieferscheinListe_Bearbeiten.Name = "versandLieferscheinListe_Bearbeiten";
            this.versandLieferscheinListe_Bearbeiten.Size = new System.Drawing.Size(71, 23);
            this.versandLieferscheinListe_Bearbeiten.TabIndex = 0;
            this.versandLieferscheinListe_Bearbeiten.Text = "Lieferschein &bearbeiten";
            this.versandLieferscheinListe_Bearbeiten.UseVisualStyleBackColor = true;
            this.versandLieferscheinListe_Bearbeiten.Click += new System.EventHandler(this.versandLieferscheinListe_Bearbeiten_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.cylatroListViewExFilterDateTime);
            this.panel2.Controls.Add(this.buttonHilfe);
            this.panel2.Controls.Add(this.cylatroListViewExFilterComboboxVersandart);
            this.panel2.Controls.Add(this.showDones);
            this.panel2.Controls.Add(this.cylatroListViewExFilterComboboxVersandModus);
            this.panel2.Controls.Add(this.cylatroPackageNumbernFilter);
            this.panel2.Controls.Add(this.versandLieferscheinListe_Reset);
            this.panel2.Controls.Add(this.buttonSuchen);
            this.panel2.Controls.Add(this.cylatroLastNameFilter);
            this.panel2.Controls.Add(this.cylatroDeliveryNoteFilter);
            this.panel2.Controls.Add(this.cylatroOrderNoFilter);
            this.panel2.Location = new System.Drawing.Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 70);
            this.panel2.TabIndex = 1;
            // 
            // cylatroListViewExFilterDatumZeitingbisvoll
            // 
            this.cylatroListViewExFilterDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewExFilterDateTime.DateFormat = talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter.ZeitraumModus.None;
            this.cylatroListViewExFilterDateTime.DateOnly = false;
            this.cylatroListViewExFilterDateTime.ListView = null;
            this.cylatroListViewExFilterDateTime.Location = new System.Drawing.Point(821, 5);
            this.cylatroListViewExFilterDateTime.MaximumSize = new System.Drawing.Size(900, 60);
            this.cylatroListViewExFilterDateTime.MinimumSize = new System.Drawing.Size(170, 60);
            this.cylatroListViewExFilterDateTime.Name = "cylatroListViewExFilterDatumZeitingbisvoll";
            this.cylatroListViewExFilterDateTime.Size = new System.Drawing.Size(170, 60);
            this.cylatroListViewExFilterDateTime.TabIndex = 4;
            this.cylatroListViewExFilterDateTime.ValueSelected = new System.DateTime(2013, 9, 2, 16, 40, 36, 140);
            // 
            // buttonHilfe
            // 
            this.buttonHilfe.FlatAppearance.BorderSize = 0;
            this.buttonHilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHilfe.Image = global::melveFen.Properties.Resources.help;
            this.buttonHilfe.Location = new System.Drawing.Point(3, 7);
            this.buttonHilfe.Name = "buttonHilfe";
            this.buttonHilfe.Size = new System.Drawing.Size(23, 23);
            this.buttonHilfe.TabIndex = 21;
            this.buttonHilfe.UseVisualStyleBackColor = true;
            // 
            // cylatroListViewExFilterComboboxVersandart
            // 
            this.cylatroListViewExFilterComboboxVersandart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewExFilterComboboxVersandart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboboxVersandart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboboxVersandart.FormattingEnabled = true;
            this.cylatroListViewExFilterComboboxVersandart.ItemHeight = 17;
            this.cylatroListViewExFilterComboboxVersandart.ListViewEx = null;
            this.cylatroListViewExFilterComboboxVersandart.Location = new System.Drawing.Point(649, 37);
            this.cylatroListViewExFilterComboboxVersandart.Name = "cylatroListViewExFilterComboboxVersandart";
            this.cylatroListViewExFilterComboboxVersandart.Size = new System.Drawing.Size(166, 23);
            this.cylatroListViewExFilterComboboxVersandart.TabIndex = 7;
            // 
            // showDones
            // 
            this.showDones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.showDones.AutoSize = true;
            this.showDones.Location = new System.Drawing.Point(553, 39);
            this.showDones.Name = "showDones";
            this.showDones.SaveStatus = privaNix.cylatroCheckBoxSaveTarget.DontSave;
            this.showDones.Size = new System.Drawing.Size(90, 17);
            this.showDones.TabIndex = 22;
            this.showDones.Text = "nur gesendete";
            this.toolTip1.SetToolTip(this.showDones, "Zeigt nur gesendete Lieferscheine an.");
            this.showDones.UncheckOnDisable = false;
            this.showDones.UseVisualStyleBackColor = true;
            this.showDones.CheckedChanged += new System.EventHandler(this.showDonesCheckedChanged);
            // 
            // cylatroListViewExFilterComboboxVersandModus
            // 
            this.cylatroListViewExFilterComboboxVersandModus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewExFilterComboboxVersandModus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboboxVersandModus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboboxVersandModus.FormattingEnabled = true;
            this.cylatroListViewExFilterComboboxVersandModus.ItemHeight = 17;
            this.cylatroListViewExFilterComboboxVersandModus.ListViewEx = null;
            this.cylatroListViewExFilterComboboxVersandModus.Location = new System.Drawing.Point(649, 9);
            this.cylatroListViewExFilterComboboxVersandModus.Name = "cylatroListViewExFilterComboboxVersandModus";
            this.cylatroListViewExFilterComboboxVersandModus.Size = new System.Drawing.Size(166, 23);
            this.cylatroListViewExFilterComboboxVersandModus.TabIndex = 6;
            // 
            // cylatroPackageNumbernFilter
            // 
            this.cylatroPackageNumbernFilter.BackColor = System.Drawing.Color.White;
            this.cylatroPackageNumbernFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroPackageNumbernFilter.Filter = null;
            this.cylatroPackageNumbernFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroPackageNumbernFilter.initialValue = "PaketNr.";
            this.cylatroPackageNumbernFilter.cylatroListViewEx = null;
            this.cylatroPackageNumbernFilter.Location = new System.Drawing.Point(188, 37);
            this.cylatroPackageNumbernFilter.Name = "cylatroPackageNumbernFilter";
            this.cylatroPackageNumbernFilter.Numeric = false;
            this.cylatroPackageNumbernFilter.OnlyThrowBeforeClicked = false;
            this.cylatroPackageNumbernFilter.Required = false;
            this.cylatroPackageNumbernFilter.Size = new System.Drawing.Size(150, 20);
            this.cylatroPackageNumbernFilter.TabIndex = 3;
            this.cylatroPackageNumbernFilter.Text = "PaketNr.";
            this.cylatroPackageNumbernFilter.UseClearBox = true;
            this.cylatroPackageNumbernFilter.ValidateOnBlur = false;
            this.cylatroPackageNumbernFilter.Validation = privaNix.ValidationType.None;
            this.cylatroPackageNumbernFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEventHandlerOnFilterEvent);
            this.cylatroPackageNumbernFilter.Leave += new System.EventHandler(this.refreshList);
            // 
            // versandLieferscheinListe_Reset
            // 
            this.versandLieferscheinListe_Reset.BackColor = System.Drawing.SystemColors.Control;
            this.versandLieferscheinListe_Reset.Image = ((System.Drawing.Image)(resources.GetObject("versandLieferscheinListe_Reset.Image")));
            this.versandLieferscheinListe_Reset.Location = new System.Drawing.Point(412, 7);
            this.versandLieferscheinListe_Reset.Name = "versandLieferscheinListe_Reset";
            this.versandLieferscheinListe_Reset.Size = new System.Drawing.Size(23, 23);
            this.versandLieferscheinListe_Reset.TabIndex = 5;
            this.versandLieferscheinListe_Reset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.versandLieferscheinListe_Reset.UseVisualStyleBackColor = true;
            this.versandLieferscheinListe_Reset.Click += new System.EventHandler(this.versandLieferscheinListe_Reset_Click);
            // 
            // buttonSuchen
            // 
            this.buttonSuchen.Location = new System.Drawing.Point(344, 7);
            this.buttonSuchen.Name = "buttonSuchen";
            this.buttonSuchen.Size = new System.Drawing.Size(62, 23);
            this.buttonSuchen.TabIndex = 4;
            this.buttonSuchen.Text = "Suchen";
            this.buttonSuchen.UseVisualStyleBackColor = true;
            this.buttonSuchen.Click += new System.EventHandler(this.buttonSuchen_Click);
            // 
            // cylatroLastNameFilter
            // 
            this.cylatroLastNameFilter.BackColor = System.Drawing.Color.White;
            this.cylatroLastNameFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroLastNameFilter.Filter = null;
            this.cylatroLastNameFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroLastNameFilter.initialValue = "Nachname";
            this.cylatroLastNameFilter.cylatroListViewEx = null;
            this.cylatroLastNameFilter.Location = new System.Drawing.Point(32, 37);
            this.cylatroLastNameFilter.Name = "cylatroLastNameFilter";
            this.cylatroLastNameFilter.Numeric = false;
            this.cylatroLastNameFilter.OnlyThrowBeforeClicked = false;
            this.cylatroLastNameFilter.Required = false;
            this.cylatroLastNameFilter.Size = new System.Drawing.Size(150, 20);
            this.cylatroLastNameFilter.TabIndex = 0;
            this.cylatroLastNameFilter.Text = "Nachname";
            this.cylatroLastNameFilter.UseClearBox = true;
            this.cylatroLastNameFilter.ValidateOnBlur = false;
            this.cylatroLastNameFilter.Validation = privaNix.ValidationType.None;
            this.cylatroLastNameFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEventHandlerOnFilterEvent);
            this.cylatroLastNameFilter.Leave += new System.EventHandler(this.refreshList);
            // 
            // cylatroDeliveryNoteFilter
            // 
            this.cylatroDeliveryNoteFilter.BackColor = System.Drawing.Color.White;
            this.cylatroDeliveryNoteFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroDeliveryNoteFilter.Filter = null;
            this.cylatroDeliveryNoteFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroDeliveryNoteFilter.initialValue = "Lieferscheinnr.";
            this.cylatroDeliveryNoteFilter.cylatroListViewEx = null;
            this.cylatroDeliveryNoteFilter.Location = new System.Drawing.Point(188, 9);
            this.cylatroDeliveryNoteFilter.Name = "cylatroDeliveryNoteFilter";
            this.cylatroDeliveryNoteFilter.Numeric = false;
            this.cylatroDeliveryNoteFilter.OnlyThrowBeforeClicked = false;
            this.cylatroDeliveryNoteFilter.Required = false;
            this.cylatroDeliveryNoteFilter.Size = new System.Drawing.Size(150, 20);
            this.cylatroDeliveryNoteFilter.TabIndex = 2;
            this.cylatroDeliveryNoteFilter.Text = "Lieferscheinnr.";
            this.cylatroDeliveryNoteFilter.UseClearBox = true;
            this.cylatroDeliveryNoteFilter.ValidateOnBlur = false;
            this.cylatroDeliveryNoteFilter.Validation = privaNix.ValidationType.None;
            this.cylatroDeliveryNoteFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEventHandlerOnFilterEvent);
            this.cylatroDeliveryNoteFilter.Leave += new System.EventHandler(this.refreshList);
            // 
            // cylatroOrderNoFilter
            // 
            this.cylatroOrderNoFilter.BackColor = System.Drawing.Color.White;
            this.cylatroOrderNoFilter.ExecuteSQLOnEmptyEnter = false;
            this.cylatroOrderNoFilter.Filter = null;
            this.cylatroOrderNoFilter.ForeColor = System.Drawing.Color.Gray;
            this.cylatroOrderNoFilter.initialValue = "Best.Nr.";
            this.cylatroOrderNoFilter.cylatroListViewEx = null;
            this.cylatroOrderNoFilter.Location = new System.Drawing.Point(32, 9);
            this.cylatroOrderNoFilter.Name = "cylatroOrderNoFilter";
            this.cylatroOrderNoFilter.Numeric = false;
            this.cylatroOrderNoFilter.OnlyThrowBeforeClicked = false;
            this.cylatroOrderNoFilter.Required = false;
            this.cylatroOrderNoFilter.Size = new System.Drawing.Size(150, 20);
            this.cylatroOrderNoFilter.TabIndex = 1;
            this.cylatroOrderNoFilter.Text = "Best.Nr.";
            this.cylatroOrderNoFilter.UseClearBox = true;
            this.cylatroOrderNoFilter.ValidateOnBlur = false;
            this.cylatroOrderNoFilter.Validation = privaNix.ValidationType.None;
            this.cylatroOrderNoFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressEventHandlerOnFilterEvent);
            this.cylatroOrderNoFilter.Leave += new System.EventHandler(this.refreshList);
            // 
            // cylatroListViewEx_LieferscheinList
            // 
            this.cylatroListViewEx_LieferscheinList.AllowColumnReorder = true;
            this.cylatroListViewEx_LieferscheinList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewEx_LieferscheinList.AutoEvents = true;
            this.cylatroListViewEx_LieferscheinList.AutoResizeLastColumn = false;
            this.cylatroListViewEx_LieferscheinList.ContextMenuStrip = this.contextMenuStrip_Teilmengenaktion;
            this.cylatroListViewEx_LieferscheinList.DataCountSummary = "";
            this.cylatroListViewEx_LieferscheinList.DontMoveEditControl = false;
            this.cylatroListViewEx_LieferscheinList.DontUseNotEditableRows = false;
            this.cylatroListViewEx_LieferscheinList.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx_LieferscheinList.FilterVerunden = true;
            this.cylatroListViewEx_LieferscheinList.FullRowSelect = true;
            this.cylatroListViewEx_LieferscheinList.GridLines = true;
            this.cylatroListViewEx_LieferscheinList.HeaderImageWidth = 16;
            this.cylatroListViewEx_LieferscheinList.HelpButton = null;
            this.cylatroListViewEx_LieferscheinList.HelpURL = "https://help.example/versand/";
            this.cylatroListViewEx_LieferscheinList.HelpURLMulti = null;
            this.cylatroListViewEx_LieferscheinList.HideSelection = false;
            this.cylatroListViewEx_LieferscheinList.InitalCheckedStatus = true;
            this.cylatroListViewEx_LieferscheinList.ItemHeight = 16;
            this.cylatroListViewEx_LieferscheinList.CYLATROCheckBoxes = false;
            this.cylatroListViewEx_LieferscheinList.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx_LieferscheinList.cylatroObjectType = null;
            this.cylatroListViewEx_LieferscheinList.ListViewID = 0;
            this.cylatroListViewEx_LieferscheinList.Location = new System.Drawing.Point(3, 77);
            this.cylatroListViewEx_LieferscheinList.Name = "cylatroListViewEx_LieferscheinList";
            this.cylatroListViewEx_LieferscheinList.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx_LieferscheinList.NotEditableRows")));
            this.cylatroListViewEx_LieferscheinList.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx_LieferscheinList.OptSQL")));
            this.cylatroListViewEx_LieferscheinList.RefreshAllowed = true;
            this.cylatroListViewEx_LieferscheinList.SaveButton = null;
            this.cylatroListViewEx_LieferscheinList.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.cylatroListViewEx_LieferscheinList.ShowEditToolTip = false;
            this.cylatroListViewEx_LieferscheinList.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx_LieferscheinList.Size = new System.Drawing.Size(996, 237);
            this.cylatroListViewEx_LieferscheinList.SQLFrame = null;
            this.cylatroListViewEx_LieferscheinList.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx_LieferscheinList.SQLOverFill")));
            this.cylatroListViewEx_LieferscheinList.SummaryControl = null;
            this.cylatroListViewEx_LieferscheinList.TabIndex = 0;
            this.cylatroListViewEx_LieferscheinList.ToggleWhiteAndGray = false;
            this.cylatroListViewEx_LieferscheinList.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx_LieferscheinList.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx_LieferscheinList.VirtualMode = true;
            this.cylatroListViewEx_LieferscheinList.VisibleRows = 60;
            this.cylatroListViewEx_LieferscheinList.cylatroKeysPressedEvent += new talteNor.cylatroListViewEx.cylatroKeyPressedEventHandler(this.cylatroListViewEx_LieferscheinList_cylatroKeysPressedEvent);
            this.cylatroListViewEx_LieferscheinList.SelectedIndexChanged += new System.EventHandler(this.cylatroListViewEx_LieferscheinList_SelectedIndexChanged);
            this.cylatroListViewEx_LieferscheinList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DataGridView_versand_lieferschein_liste_DoubleClick);
            // 
            // contextMenuStrip_Teilmengenaktion
            // 
            this.contextMenuStrip_Teilmengenaktion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip_Teilmengenaktion.Name = "contextMenuStrip_Teilmengenaktion";
            this.contextMenuStrip_Teilmengenaktion.Size = new System.Drawing.Size(153, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Teilmengenaktion erstellen";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // cylatroListViewEx_LieferscheinListeLieferscheinposition
            // 
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.AllowColumnReorder = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.AutoEvents = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.AutoResizeLastColumn = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ContextMenuStrip = this.contextMenuStrip_LieferscheinList;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.DataCountSummary = "";
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.DontMoveEditControl = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.DontUseNotEditableRows = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.FilterVerunden = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.FullRowSelect = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.GridLines = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.HeaderImageWidth = 16;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.HelpButton = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.HelpURL = "";
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.HelpURLMulti = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.HideSelection = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.InitalCheckedStatus = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ItemHeight = 16;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.CYLATROCheckBoxes = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.cylatroObjectType = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ListViewID = 0;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.Location = new System.Drawing.Point(3, 349);
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.Name = "cylatroListViewEx_LieferscheinListeLieferscheinposition";
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx_LieferscheinListeLieferscheinposition.NotEditableRows")));
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx_LieferscheinListeLieferscheinposition.OptSQL")));
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.RefreshAllowed = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SaveButton = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ShowEditToolTip = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.Size = new System.Drawing.Size(996, 188);
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SQLFrame = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx_LieferscheinListeLieferscheinposition.SQLOverFill")));
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.SummaryControl = null;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.TabIndex = 1;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.ToggleWhiteAndGray = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.VirtualMode = true;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.VisibleRows = 60;
            this.cylatroListViewEx_LieferscheinListeLieferscheinposition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ContextMenuViewDoubleClick);
            // 
            // contextMenuStrip_LieferscheinList
            // 
            this.contextMenuStrip_LieferscheinList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpenArtikel});
            this.contextMenuStrip_LieferscheinList.Name = "contextMenu";
            this.contextMenuStrip_LieferscheinList.Size = new System.Drawing.Size(147, 26);
            // 
            // toolStripMenuItemOpenArtikel
            // 
            this.toolStripMenuItemOpenArtikel.Name = "toolStripMenuItemOpenArtikel";
            this.toolStripMenuItemOpenArtikel.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItemOpenArtikel.Text = "Artikel anzeigen";
            this.toolStripMenuItemOpenArtikel.Click += new System.EventHandler(this.toolStripMenuItemOpenArtikel_Click);
            // 
            // ausgabeControl_Lieferscheine
            // 
            this.ausgabeControl_Lieferscheine.DataSource = null;
            this.ausgabeControl_Lieferscheine.Location = new System.Drawing.Point(546, 4);
            this.ausgabeControl_Lieferscheine.Name = "ausgabeControl_Lieferscheine";
            this.ausgabeControl_Lieferscheine.Size = new System.Drawing.Size(84, 23);
            this.ausgabeControl_Lieferscheine.TabIndex = 6;
            // 
            // LieferscheinListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 549);
            this.CloseOnEscape = false;
            this.ControlBox = false;
            this.Controls.Add(this.cylatroListViewEx_LieferscheinListeLieferscheinposition);
            this.Controls.Add(this.cylatroListViewEx_LieferscheinList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LieferscheinListe";
            this.ShowIcon = false;
            this.Text = "Versand";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.contextMenuStrip_Teilmengenaktion.ResumeLayout(false);
            this.contextMenuStrip_LieferscheinList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Label versandLieferscheinListe_HittaAnzahl;

        private System.Windows.Forms.Button versandLieferscheinListe_DatenSenden;

        private System.Windows.Forms.Button versandLieferscheinListe_Bearbeiten;

        private System.Windows.Forms.Button versandLieferscheinListe_VersandZuruecksetzen;

        private System.Windows.Forms.Button VersandLieferscheinListe_VersandSetzen;

        private talteNor.cylatroTextBox cylatroPackageNumbernFilter;

        private talteNor.cylatroTextBox cylatroOrderNoFilter;

        private talteNor.cylatroTextBox cylatroLastNameFilter;

        private System.Windows.Forms.Button versandLieferscheinListe_Reset;

        private readonly VersandLieferscheinListeStatus status;

        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx_LieferscheinListeLieferscheinposition;

        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx_LieferscheinList;

        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExFilterComboboxVersandModus;

        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cylatroListViewExFilterComboboxVersandart;

        private System.Windows.Forms.Button buttonSuchen;

        private System.Windows.Forms.Button buttonHilfe;

        private System.Windows.Forms.ToolTip toolTip1;

        private privaNix.cylatroCheckBox showDones;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LieferscheinList;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpenArtikel;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Teilmengenaktion;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        private melveFen.Forms.Ausgabe.Controls.AusgabeControl ausgabeControl_Lieferscheine;

        private talteNor.cylatroListViewEx.Filter.cylatroListViewExDateTimeFilter cylatroListViewExFilterDateTime;

        private System.Windows.Forms.Button buttonVersandadressenExport;

        private talteNor.cylatroTextBox cylatroDeliveryNoteFilter;

    }
}
