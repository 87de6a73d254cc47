using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.WPF.Extensions;
using privaNix;
using melveFen.Forms.Ausgabe.Controls;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Forms;

partial class StornobeleglisteControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            elementHostCustomerSql.DisposeElementHost();
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.spSplitter = new System.Windows.Forms.SplitContainer();
        this.tlpStornobelege = new System.Windows.Forms.TableLayoutPanel();
        this.lvStornobelege = new CYLATRO.Common.Forms.ListView.DataListView();
        this.cmsStornobelegListView = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiListViewStornobeleg = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiListViewKunde = new System.Windows.Forms.ToolStripMenuItem();
        this.cmsKunde = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiKundeÖffnen = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiLieferadresseKopieren = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiRechnungsadresseKopieren = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiAlleNachrichten = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiKundenstatistik = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiNachrichtSenden = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiErneutAnAmazonSenden = new System.Windows.Forms.ToolStripMenuItem();
        this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
        this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        this.btnStornobelegÖffnen = new System.Windows.Forms.Button();
        this.btnAusgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
        this.btnMain = new privaNix.SplitButton(this.components);
        this.splitButton1 = new privaNix.SplitButton(this.components);
        this.splitButton2 = new privaNix.SplitButton(this.components);
        this.btnKunde = new privaNix.SplitButton(this.components);
        this.btnNachrichtAnKundeSenden = new System.Windows.Forms.Button();
        this.btnAmazonSenden = new System.Windows.Forms.Button();
        this.tlpInfo = new System.Windows.Forms.TableLayoutPanel();
        this.lblStatus = new System.Windows.Forms.Label();
        this.lblSumme = new System.Windows.Forms.Label();
        this.tabControlPositionen = new System.Windows.Forms.TabControl();
        this.tabPagePositionen = new System.Windows.Forms.TabPage();
        this.tvPositionen = new CYLATRO.Common.Forms.ListView.DataTreeView();
        this.cmsPositionen = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiArtikelÖffnen = new System.Windows.Forms.ToolStripMenuItem();
        this.tabPageCustomerSql = new System.Windows.Forms.TabPage();
        this.elementHostCustomerSql = new System.Windows.Forms.Integration.ElementHost();
        this.FilterControl = new melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Forms.FilterControl();
        this.tlpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).BeginInit();
        this.spSplitter.Panel1.SuspendLayout();
        this.spSplitter.Panel2.SuspendLayout();
        this.spSplitter.SuspendLayout();
        this.tlpStornobelege.SuspendLayout();
        this.cmsStornobelegListView.SuspendLayout();
        this.cmsKunde.SuspendLayout();
        this.tlpButtons.SuspendLayout();
        this.flpButtons.SuspendLayout();
        this.btnAusgabe.SuspendLayout();
        this.tlpInfo.SuspendLayout();
        this.tabControlPositionen.SuspendLayout();
        this.tabPagePositionen.SuspendLayout();
        this.cmsPositionen.SuspendLayout();
        this.tabPageCustomerSql.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.ColumnCount = 1;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Controls.Add(this.spSplitter, 0, 1);
        this.tlpMain.Controls.Add(this.FilterControl, 0, 0);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 2;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.Size = new System.Drawing.Size(974, 530);
        this.tlpMain.TabIndex = 0;
        // 
        // spSplitter
        // 
        this.spSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spSplitter.Location = new System.Drawing.Point(3, 65);
        this.spSplitter.Name = "spSplitter";
        this.spSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // spSplitter.Panel1
        // 
        this.spSplitter.Panel1.Controls.Add(this.tlpStornobelege);
        // 
        // spSplitter.Panel2
        // 
        this.spSplitter.Panel2.Controls.Add(this.tabControlPositionen);
        this.spSplitter.Size = new System.Drawing.Size(968, 462);
        this.spSplitter.SplitterDistance = 301;
        this.spSplitter.TabIndex = 6;
        // 
        // tlpStornobelege
        // 
        this.tlpStornobelege.ColumnCount = 1;
        this.tlpStornobelege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpStornobelege.Controls.Add(this.lvStornobelege, 0, 0);
        this.tlpStornobelege.Controls.Add(this.tlpButtons, 0, 1);
        this.tlpStornobelege.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpStornobelege.Location = new System.Drawing.Point(0, 0);
        this.tlpStornobelege.Name = "tlpStornobelege";
        this.tlpStornobelege.RowCount = 2;
        this.tlpStornobelege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpStornobelege.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpStornobelege.Size = new System.Drawing.Size(968, 301);
        this.tlpStornobelege.TabIndex = 0;
        // 
        // lvStornobelege
        // 
        this.lvStornobelege.AllowRearrangingDragAndDrop = false;
        this.lvStornobelege.AllowSerialization = true;
        this.lvStornobelege.AutoSelectAddedItem = true;
        this.lvStornobelege.AutoSelectFirstItem = true;
        this.lvStornobelege.AutoSelectNextItemAfterRemoval = true;
        this.lvStornobelege.CheckBoxes = false;
        this.lvStornobelege.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        this.lvStornobelege.ContextMenuStrip = this.cmsStornobelegListView;
        this.lvStornobelege.DataMember = "";
        this.lvStornobelege.DataSource = null;
        this.lvStornobelege.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvStornobelege.EditCommand = null;
        this.lvStornobelege.EmptyListMessage = "Keine Einträge vorhanden.";
        this.lvStornobelege.Filter = null;
        this.lvStornobelege.InfoText = null;
        this.lvStornobelege.IsLoading = false;
        this.lvStornobelege.Location = new System.Drawing.Point(4, 4);
        this.lvStornobelege.Margin = new System.Windows.Forms.Padding(4);
        this.lvStornobelege.MultiSelect = true;
        this.lvStornobelege.Name = "lvStornobelege";
        this.lvStornobelege.RemoveCommand = null;
        this.lvStornobelege.SelectedItem = null;
        this.lvStornobelege.Size = new System.Drawing.Size(960, 248);
        this.lvStornobelege.TabIndex = 0;
        // 
        // cmsStornobelegListView
        // 
        this.cmsStornobelegListView.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.cmsStornobelegListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiListViewStornobeleg,
        this.tsmiListViewKunde,
        this.tsmiNachrichtSenden,
        this.tsmiErneutAnAmazonSenden});
        this.cmsStornobelegListView.Name = "cmsStornobelegListView";
        this.cmsStornobelegListView.Size = new System.Drawing.Size(228, 92);
        // 
        // tsmiListViewStornobeleg
        // 
        this.tsmiListViewStornobeleg.Name = "tsmiListViewStornobeleg";
        this.tsmiListViewStornobeleg.Size = new System.Drawing.Size(227, 22);
        this.tsmiListViewStornobeleg.Text = "Stornobeleg öffnen";
        // 
        // tsmiListViewKunde
        // 
        this.tsmiListViewKunde.DropDown = this.cmsKunde;
        this.tsmiListViewKunde.Name = "tsmiListViewKunde";
        this.tsmiListViewKunde.Size = new System.Drawing.Size(227, 22);
        this.tsmiListViewKunde.Text = "Kunde";
        // 
        // cmsKunde
        // 
        this.cmsKunde.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.cmsKunde.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiKundeÖffnen,
        this.tsmiLieferadresseKopieren,
        this.tsmiRechnungsadresseKopieren,
        this.tsmiAlleNachrichten,
        this.tsmiKundenstatistik});
        this.cmsKunde.Name = "cmsKunde";
        this.cmsKunde.OwnerItem = this.tsmiListViewKunde;
        this.cmsKunde.Size = new System.Drawing.Size(323, 114);
        // 
        // tsmiKundeÖffnen
        // 
        this.tsmiKundeÖffnen.Name = "tsmiKundeÖffnen";
        this.tsmiKundeÖffnen.Size = new System.Drawing.Size(322, 22);
        this.tsmiKundeÖffnen.Text = "Öffnen";
        // 
        // tsmiLieferadresseKopieren
        // 
        this.tsmiLieferadresseKopieren.Name = "tsmiLieferadresseKopieren";
        this.tsmiLieferadresseKopieren.Size = new System.Drawing.Size(322, 22);
        this.tsmiLieferadresseKopieren.Text = "Lieferadresse in Zwischenablage kopieren";
        // 
        // tsmiRechnungsadresseKopieren
        // 
        this.tsmiRechnungsadresseKopieren.Name = "tsmiRechnungsadresseKopieren";
        this.tsmiRechnungsadresseKopieren.Size = new System.Drawing.Size(322, 22);
        this.tsmiRechnungsadresseKopieren.Text = "Rechnungsadresse in Zwischenablage kopieren";
        // 
        // tsmiAlleNachrichten
        // 
        this.tsmiAlleNachrichten.Name = "tsmiAlleNachrichten";
        this.tsmiAlleNachrichten.Size = new System.Drawing.Size(322, 22);
        this.tsmiAlleNachrichten.Text = "Alle Nachrichten";
        // 
        // tsmiKundenstatistik
        // 
        this.tsmiKundenstatistik.Name = "tsmiKundenstatistik";
        this.tsmiKundenstatistik.Size = new System.Drawing.Size(322, 22);
        this.tsmiKundenstatistik.Text = "Kundenstatistik...";
        // 
        // tsmiNachrichtSenden
        // 
        this.tsmiNachrichtSenden.Name = "tsmiNachrichtSenden";
        this.tsmiNachrichtSenden.Size = new System.Drawing.Size(227, 22);
        this.tsmiNachrichtSenden.Text = "Nachricht an Kunden senden";
        // 
        // tsmiErneutAnAmazonSenden
        // 
        this.tsmiErneutAnAmazonSenden.Name = "tsmiErneutAnAmazonSenden";
        this.tsmiErneutAnAmazonSenden.Size = new System.Drawing.Size(227, 22);
        this.tsmiErneutAnAmazonSenden.Text = "Erneut an Amazon senden";
        // 
        // tlpButtons
        // 
        this.tlpButtons.AutoSize = true;
        this.tlpButtons.ColumnCount = 2;
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpButtons.Controls.Add(this.flpButtons, 0, 0);
        this.tlpButtons.Controls.Add(this.tlpInfo, 1, 0);
        this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpButtons.Location = new System.Drawing.Point(3, 259);
        this.tlpButtons.Name = "tlpButtons";
        this.tlpButtons.RowCount = 1;
        this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpButtons.Size = new System.Drawing.Size(962, 39);
        this.tlpButtons.TabIndex = 1;
        // 
        // flpButtons
        // 
        this.flpButtons.AutoSize = true;
        this.flpButtons.Controls.Add(this.btnStornobelegÖffnen);
        this.flpButtons.Controls.Add(this.btnAusgabe);
        this.flpButtons.Controls.Add(this.btnKunde);
        this.flpButtons.Controls.Add(this.btnNachrichtAnKundeSenden);
        this.flpButtons.Controls.Add(this.btnAmazonSenden);
        this.flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flpButtons.Location = new System.Drawing.Point(3, 3);
        this.flpButtons.Name = "flpButtons";
        this.flpButtons.Size = new System.Drawing.Size(681, 33);
        this.flpButtons.TabIndex = 0;
        // 
        // btnStornobelegÖffnen
        // 
        this.btnStornobelegÖffnen.AutoSize = true;
        this.btnStornobelegÖffnen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnStornobelegÖffnen.Location = new System.Drawing.Point(3, 3);
        this.btnStornobelegÖffnen.Name = "btnStornobelegÖffnen";
        this.btnStornobelegÖffnen.Size = new System.Drawing.Size(139, 27);
        this.btnStornobelegÖffnen.TabIndex = 0;
        this.btnStornobelegÖffnen.Text = "Stornobeleg öffnen";
        this.btnStornobelegÖffnen.UseVisualStyleBackColor = true;
        // 
        // btnAusgabe
        // 
        this.btnAusgabe.Controls.Add(this.btnMain);
        this.btnAusgabe.Controls.Add(this.splitButton1);
        this.btnAusgabe.Controls.Add(this.splitButton2);
        this.btnAusgabe.DataSource = null;
        this.btnAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnAusgabe.Location = new System.Drawing.Point(148, 3);
        this.btnAusgabe.Name = "btnAusgabe";
        this.btnAusgabe.Size = new System.Drawing.Size(79, 27);
        this.btnAusgabe.TabIndex = 18;
        this.btnAusgabe.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // btnMain
        // 
        this.btnMain.AutoSize = true;
        this.btnMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnMain.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnMain.ImageKey = "SplitButtonImage.gif";
        this.btnMain.Location = new System.Drawing.Point(0, 0);
        this.btnMain.Name = "btnMain";
        this.btnMain.Size = new System.Drawing.Size(79, 27);
        this.btnMain.TabIndex = 0;
        this.btnMain.Text = "&Ausgabe";
        this.btnMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnMain.UseVisualStyleBackColor = true;
        // 
        // splitButton1
        // 
        this.splitButton1.AutoSize = true;
        this.splitButton1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.splitButton1.ImageKey = "SplitButtonImage.gif";
        this.splitButton1.Location = new System.Drawing.Point(0, 0);
        this.splitButton1.Name = "splitButton1";
        this.splitButton1.Size = new System.Drawing.Size(79, 27);
        this.splitButton1.TabIndex = 1;
        this.splitButton1.Text = "&Ausgabe";
        this.splitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.splitButton1.UseVisualStyleBackColor = true;
        // 
        // splitButton2
        // 
        this.splitButton2.AutoSize = true;
        this.splitButton2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.splitButton2.ImageKey = "SplitButtonImage.gif";
        this.splitButton2.Location = new System.Drawing.Point(0, 0);
        this.splitButton2.Name = "splitButton2";
        this.splitButton2.Size = new System.Drawing.Size(79, 27);
        this.splitButton2.TabIndex = 1;
        this.splitButton2.Text = "&Ausgabe";
        this.splitButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.splitButton2.UseVisualStyleBackColor = true;
        // 
        // btnKunde
        // 
        this.btnKunde.AutoSize = true;
        this.btnKunde.ContextMenuStrip = this.cmsKunde;
        this.btnKunde.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnKunde.Location = new System.Drawing.Point(233, 3);
        this.btnKunde.Name = "btnKunde";
        this.btnKunde.Size = new System.Drawing.Size(92, 27);
        this.btnKunde.SplitMenuStrip = this.cmsKunde;
        this.btnKunde.TabIndex = 1;
        this.btnKunde.Text = "Kunde";
        this.btnKunde.UseVisualStyleBackColor = true;
        // 
        // btnNachrichtAnKundeSenden
        // 
        this.btnNachrichtAnKundeSenden.AutoSize = true;
        this.btnNachrichtAnKundeSenden.Location = new System.Drawing.Point(331, 3);
        this.btnNachrichtAnKundeSenden.Name = "btnNachrichtAnKundeSenden";
        this.btnNachrichtAnKundeSenden.Size = new System.Drawing.Size(155, 27);
        this.btnNachrichtAnKundeSenden.TabIndex = 2;
        this.btnNachrichtAnKundeSenden.Text = "Nachricht an Kunde...";
        this.btnNachrichtAnKundeSenden.UseVisualStyleBackColor = true;
        // 
        // btnAmazonSenden
        // 
        this.btnAmazonSenden.AutoSize = true;
        this.btnAmazonSenden.Location = new System.Drawing.Point(492, 3);
        this.btnAmazonSenden.Name = "btnAmazonSenden";
        this.btnAmazonSenden.Size = new System.Drawing.Size(186, 27);
        this.btnAmazonSenden.TabIndex = 3;
        this.btnAmazonSenden.Text = "Erneut an Amazon senden";
        this.btnAmazonSenden.UseVisualStyleBackColor = true;
        // 
        // tlpInfo
        //             
        this.tlpInfo.AutoSize = true;
        this.tlpInfo.ColumnCount = 1;
        this.tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpInfo.Controls.Add(this.lblStatus, 0, 0);
        this.tlpInfo.Controls.Add(this.lblSumme, 0, 1);
        this.tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpInfo.Location = new System.Drawing.Point(690, 3);
        this.tlpInfo.Name = "tlpInfo";
        this.tlpInfo.RowCount = 3;
        this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpInfo.Size = new System.Drawing.Size(269, 33);
        this.tlpInfo.TabIndex = 1;
        // 
        // lblStatus
        // 
        this.lblStatus.AutoSize = true;
        this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblStatus.Location = new System.Drawing.Point(3, 0);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(263, 13);
        this.lblStatus.TabIndex = 0;
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblSumme
        // 
        this.lblSumme.AutoSize = true;
        this.lblSumme.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSumme.Location = new System.Drawing.Point(3, 13);
        this.lblSumme.Name = "lblSumme";
        this.lblSumme.Size = new System.Drawing.Size(263, 13);
        this.lblSumme.TabIndex = 1;
        this.lblSumme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tabControlPositionen
        // 
        this.tabControlPositionen.Controls.Add(this.tabPagePositionen);
        this.tabControlPositionen.Controls.Add(this.tabPageCustomerSql);
        this.tabControlPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlPositionen.Location = new System.Drawing.Point(0, 0);
        this.tabControlPositionen.Name = "tabControlPositionen";
        this.tabControlPositionen.SelectedIndex = 0;
        this.tabControlPositionen.Size = new System.Drawing.Size(968, 157);
        this.tabControlPositionen.TabIndex = 0;
        // 
        // tabPagePositionen
        // 
        this.tabPagePositionen.Controls.Add(this.tvPositionen);
        this.tabPagePositionen.Location = new System.Drawing.Point(4, 22);
        this.tabPagePositionen.Name = "tabPagePositionen";
        this.tabPagePositionen.Padding = new System.Windows.Forms.Padding(3);
        this.tabPagePositionen.Size = new System.Drawing.Size(960, 131);
        this.tabPagePositionen.TabIndex = 0;
        this.tabPagePositionen.Text = "tabPagePositionen";
        this.tabPagePositionen.UseVisualStyleBackColor = true;
        // 
        // tvPositionen
        // 
        this.tvPositionen.AllowRearrangingDragAndDrop = false;
        this.tvPositionen.AllowSerialization = true;
        this.tvPositionen.AutoSelectAddedItem = true;
        this.tvPositionen.AutoSelectFirstItem = true;
        this.tvPositionen.AutoSelectNextItemAfterRemoval = true;
        this.tvPositionen.CheckBoxes = false;
        this.tvPositionen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        this.tvPositionen.ContextMenuStrip = this.cmsPositionen;
        this.tvPositionen.DataMember = "";
        this.tvPositionen.DataSource = null;
        this.tvPositionen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tvPositionen.EditCommand = null;
        this.tvPositionen.EmptyListMessage = "Keine Einträge vorhanden.";
        this.tvPositionen.Filter = null;
        this.tvPositionen.InfoText = null;
        this.tvPositionen.IsLoading = false;
        this.tvPositionen.Location = new System.Drawing.Point(3, 3);
        this.tvPositionen.Margin = new System.Windows.Forms.Padding(4);
        this.tvPositionen.MultiSelect = true;
        this.tvPositionen.Name = "tvPositionen";
        this.tvPositionen.RemoveCommand = null;
        this.tvPositionen.SelectedItem = null;
        this.tvPositionen.Size = new System.Drawing.Size(954, 125);
        this.tvPositionen.TabIndex = 0;
        // 
        // cmsPositionen
        //
        this.cmsPositionen.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.cmsPositionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tsmiArtikelÖffnen});
        this.cmsPositionen.Name = "cmsPositionen";
        this.cmsPositionen.Size = new System.Drawing.Size(147, 26);
        // 
        // tsmiArtikelÖffnen
        // 
        this.tsmiArtikelÖffnen.Name = "tsmiArtikelÖffnen";
        this.tsmiArtikelÖffnen.Size = new System.Drawing.Size(146, 22);
        this.tsmiArtikelÖffnen.Text = "Artikel öffnen";
        // 
        // tabPageCustomerSql
        // 
        this.tabPageCustomerSql.Controls.Add(this.elementHostCustomerSql);
        this.tabPageCustomerSql.Location = new System.Drawing.Point(4, 22);
        this.tabPageCustomerSql.Name = "tabPageCustomerSql";
        this.tabPageCustomerSql.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageCustomerSql.Size = new System.Drawing.Size(960, 134);
        this.tabPageCustomerSql.TabIndex = 1;
        this.tabPageCustomerSql.Text = "tabPageCustomerSql";
        this.tabPageCustomerSql.UseVisualStyleBackColor = true;
        // 
        // elementHostCustomerSql
        // 
        this.elementHostCustomerSql.Dock = System.Windows.Forms.DockStyle.Fill;
        this.elementHostCustomerSql.Location = new System.Drawing.Point(3, 3);
        this.elementHostCustomerSql.Name = "elementHostCustomerSql";
        this.elementHostCustomerSql.Size = new System.Drawing.Size(954, 128);
        this.elementHostCustomerSql.TabIndex = 0;
        this.elementHostCustomerSql.Text = "elementHost1";
        this.elementHostCustomerSql.Child = null;
        // 
        // FilterControl
        // 
        this.FilterControl.AutoSize = true;
        this.FilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FilterControl.Location = new System.Drawing.Point(4, 4);
        this.FilterControl.Margin = new System.Windows.Forms.Padding(4);
        this.FilterControl.Name = "FilterControl";
        this.FilterControl.Size = new System.Drawing.Size(966, 54);
        this.FilterControl.TabIndex = 0;
        // 
        // StornobeleglisteControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "StornobeleglisteControl";
        this.Size = new System.Drawing.Size(974, 530);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.spSplitter.Panel1.ResumeLayout(false);
        this.spSplitter.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spSplitter)).EndInit();
        this.spSplitter.ResumeLayout(false);
        this.tlpStornobelege.ResumeLayout(false);
        this.tlpStornobelege.PerformLayout();
        this.cmsStornobelegListView.ResumeLayout(false);
        this.cmsKunde.ResumeLayout(false);
        this.tlpButtons.ResumeLayout(false);
        this.tlpButtons.PerformLayout();
        this.flpButtons.ResumeLayout(false);
        this.flpButtons.PerformLayout();
        this.btnAusgabe.ResumeLayout(false);
        this.btnAusgabe.PerformLayout();
        this.tlpInfo.ResumeLayout(false);
        this.tlpInfo.PerformLayout();
        this.tabControlPositionen.ResumeLayout(false);
        this.tabPagePositionen.ResumeLayout(false);
        this.cmsPositionen.ResumeLayout(false);
        this.tabPageCustomerSql.ResumeLayout(false);
        ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private FilterControl FilterControl;
    private System.Windows.Forms.ContextMenuStrip cmsKunde;
    private System.Windows.Forms.ToolStripMenuItem tsmiKundeÖffnen;
    private System.Windows.Forms.ToolStripMenuItem tsmiLieferadresseKopieren;
    private System.Windows.Forms.ToolStripMenuItem tsmiRechnungsadresseKopieren;
    private System.Windows.Forms.ToolStripMenuItem tsmiAlleNachrichten;
    private System.Windows.Forms.ToolStripMenuItem tsmiKundenstatistik;
    private System.Windows.Forms.ContextMenuStrip cmsPositionen;
    private System.Windows.Forms.ToolStripMenuItem tsmiArtikelÖffnen;
    private System.Windows.Forms.ContextMenuStrip cmsStornobelegListView;
    private System.Windows.Forms.ToolStripMenuItem tsmiListViewStornobeleg;
    private System.Windows.Forms.ToolStripMenuItem tsmiListViewKunde;
    private System.Windows.Forms.ToolStripMenuItem tsmiNachrichtSenden;
    private System.Windows.Forms.SplitContainer spSplitter;
    private System.Windows.Forms.TableLayoutPanel tlpStornobelege;
    private DataListView lvStornobelege;
    private System.Windows.Forms.TableLayoutPanel tlpButtons;
    private System.Windows.Forms.FlowLayoutPanel flpButtons;
    private System.Windows.Forms.TableLayoutPanel tlpInfo;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.Label lblSumme;
    private System.Windows.Forms.TabControl tabControlPositionen;
    private System.Windows.Forms.TabPage tabPagePositionen;
    private DataTreeView tvPositionen;
    private System.Windows.Forms.TabPage tabPageCustomerSql;
    private System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
    private Button btnStornobelegÖffnen;
    private SplitButton btnKunde;
    private Button btnNachrichtAnKundeSenden;
    private AusgabeControl btnAusgabe;
    private SplitButton btnMain;
    private SplitButton splitButton1;
    private SplitButton splitButton2;
    private System.Windows.Forms.ToolStripMenuItem tsmiErneutAnAmazonSenden;
    private System.Windows.Forms.Button btnAmazonSenden;
}
