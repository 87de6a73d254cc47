namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

partial class IduBeleguploadControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer? components = null;
    private ToolStripMenuItem tsmiAmazonUebersichtOeffnen;
    private Button btnAmazonUebersichtOeffnen;
    private TableLayoutPanel tlpMain;
    private IduBeleguploadFilterControl _iduBeleguploadFilterControl1;
    private SplitContainer scDataViews;
    private GroupBox gbUpload;
    private TableLayoutPanel tlpBuchungsdaten;
    private CYLATRO.Common.Forms.ListView.DataListView dlvBuchungsdaten;
    private Label lblAnzahlBuchungsdaten;
    private FlowLayoutPanel flpButton;
    private ContextMenuStrip cmsButtons;
    private ToolStripMenuItem tsmiPrintAndUpload;
    private ToolStripMenuItem tsmiUpload;
    private GroupBox gbMessage;
    private RichTextBox rtbMessage;
    private Button btnUpload;
    private Button btnPrintAndUpload;
    private ToolStripMenuItem tsmiStartPrinting;
    private ContextMenuStrip cmsPrinting;
    private ToolStripMenuItem tsmiPrintingAusgewaehlte;
    private ToolStripMenuItem tsmiPrintingAusgewaehlteBackground;
    private ToolStripMenuItem tsmiPrintingAusgewaehlteForeground;
    private ToolStripMenuItem tsmiPrintingAlle;
    private ToolStripMenuItem tsmiPrintingAlleBackground;
    private ToolStripMenuItem tsmiPrintingAlleForeground;
    private SplitButton sbtnStartPrinting;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// True if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components is not null))
        {
            this.components.Dispose();
            this._listViewAsyncDataManagerBuchungsdaten?.Dispose();
        }

        base.Dispose(disposing);
    }

    #region component designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.tlpMain = new TableLayoutPanel();
        this._iduBeleguploadFilterControl1 = new IduBeleguploadFilterControl();
        this.gbUpload = new GroupBox();
        this.scDataViews = new SplitContainer();
        this.tlpBuchungsdaten = new TableLayoutPanel();
        this.dlvBuchungsdaten = new CYLATRO.Common.Forms.ListView.DataListView();
        this.cmsButtons = new ContextMenuStrip(this.components);
        this.tsmiUpload = new ToolStripMenuItem();
        this.tsmiPrintAndUpload = new ToolStripMenuItem();
        this.tsmiStartPrinting = new ToolStripMenuItem();
        this.cmsPrinting = new ContextMenuStrip(this.components);
        this.tsmiPrintingAusgewaehlte = new ToolStripMenuItem();
        this.tsmiPrintingAusgewaehlteBackground = new ToolStripMenuItem();
        this.tsmiPrintingAusgewaehlteForeground = new ToolStripMenuItem();
        this.tsmiPrintingAlle = new ToolStripMenuItem();
        this.tsmiPrintingAlleBackground = new ToolStripMenuItem();
        this.tsmiPrintingAlleForeground = new ToolStripMenuItem();
        this.lblAnzahlBuchungsdaten = new Label();
        this.gbMessage = new GroupBox();
        this.rtbMessage = new RichTextBox();
        this.flpButton = new FlowLayoutPanel();
        this.btnUpload = new Button();
        this.btnPrintAndUpload = new Button();
        this.sbtnStartPrinting = new SplitButton(this.components);
        this.btnAmazonUebersichtOeffnen = new Button();
        this.tsmiAmazonUebersichtOeffnen = new ToolStripMenuItem();
        this.tlpMain.SuspendLayout();
        this.gbUpload.SuspendLayout();
        ((ISupportInitialize)this.scDataViews).BeginInit();
        this.scDataViews.Panel1.SuspendLayout();
        this.scDataViews.Panel2.SuspendLayout();
        this.scDataViews.SuspendLayout();
        this.tlpBuchungsdaten.SuspendLayout();
        this.cmsButtons.SuspendLayout();
        this.cmsPrinting.SuspendLayout();
        this.gbMessage.SuspendLayout();
        this.flpButton.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.Controls.Add(this._iduBeleguploadFilterControl1, 0, 0);
        this.tlpMain.Controls.Add(this.gbUpload, 0, 1);
        this.tlpMain.Controls.Add(this.flpButton, 0, 2);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 3;
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.Size = new Size(929, 476);
        this.tlpMain.TabIndex = 0;
        // 
        // _IduBeleguploadFilterControl1
        // 
        this._iduBeleguploadFilterControl1.AutoSize = true;
        this.tlpMain.SetColumnSpan(this._iduBeleguploadFilterControl1, 2);
        this._iduBeleguploadFilterControl1.DataSource = null;
        this._iduBeleguploadFilterControl1.Dock = DockStyle.Fill;
        this._iduBeleguploadFilterControl1.Location = new Point(3, 3);
        this._iduBeleguploadFilterControl1.MinimumSize = new Size(590, 60);
        this._iduBeleguploadFilterControl1.Name = "_iduBeleguploadFilterControl1";
        this._iduBeleguploadFilterControl1.Size = new Size(923, 60);
        this._iduBeleguploadFilterControl1.TabIndex = 0;
        // 
        // gbUpload
        // 
        this.gbUpload.AutoSize = true;
        this.tlpMain.SetColumnSpan(this.gbUpload, 2);
        this.gbUpload.Controls.Add(this.scDataViews);
        this.gbUpload.Dock = DockStyle.Fill;
        this.gbUpload.Location = new Point(3, 69);
        this.gbUpload.Name = "gbUpload";
        this.gbUpload.Size = new Size(923, 369);
        this.gbUpload.TabIndex = 0;
        this.gbUpload.TabStop = false;
        this.gbUpload.Text = "Upload";
        // 
        // scDataViews
        // 
        this.scDataViews.Dock = DockStyle.Fill;
        this.scDataViews.Location = new Point(3, 16);
        this.scDataViews.Name = "scDataViews";
        this.scDataViews.Orientation = Orientation.Horizontal;
        // 
        // scDataViews.Panel1
        // 
        this.scDataViews.Panel1.Controls.Add(this.tlpBuchungsdaten);
        // 
        // scDataViews.Panel2
        // 
        this.scDataViews.Panel2.Controls.Add(this.gbMessage);
        this.scDataViews.Size = new Size(917, 350);
        this.scDataViews.SplitterDistance = 309;
        this.scDataViews.TabIndex = 1;
        // 
        // tlpBuchungsdaten
        // 
        this.tlpBuchungsdaten.AutoSize = true;
        this.tlpBuchungsdaten.ColumnCount = 2;
        this.tlpBuchungsdaten.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tlpBuchungsdaten.ColumnStyles.Add(new ColumnStyle());
        this.tlpBuchungsdaten.Controls.Add(this.dlvBuchungsdaten, 0, 0);
        this.tlpBuchungsdaten.Controls.Add(this.lblAnzahlBuchungsdaten, 1, 1);
        this.tlpBuchungsdaten.Dock = DockStyle.Fill;
        this.tlpBuchungsdaten.Location = new Point(0, 0);
        this.tlpBuchungsdaten.Name = "tlpBuchungsdaten";
        this.tlpBuchungsdaten.RowCount = 2;
        this.tlpBuchungsdaten.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpBuchungsdaten.RowStyles.Add(new RowStyle());
        this.tlpBuchungsdaten.Size = new Size(917, 309);
        this.tlpBuchungsdaten.TabIndex = 0;
        // 
        // dlvBuchungsdaten
        // 
        this.dlvBuchungsdaten.AllowRearrangingDragAndDrop = false;
        this.dlvBuchungsdaten.AutoSelectAddedItem = true;
        this.dlvBuchungsdaten.AutoSelectFirstItem = true;
        this.dlvBuchungsdaten.AutoSelectNextItemAfterRemoval = true;
        this.dlvBuchungsdaten.AutoSize = true;
        this.dlvBuchungsdaten.CheckBoxes = false;
        this.dlvBuchungsdaten.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        this.tlpBuchungsdaten.SetColumnSpan(this.dlvBuchungsdaten, 2);
        this.dlvBuchungsdaten.ContextMenuStrip = this.cmsButtons;
        this.dlvBuchungsdaten.DataMember = string.Empty;
        this.dlvBuchungsdaten.DataSource = null;
        this.dlvBuchungsdaten.Dock = DockStyle.Fill;
        this.dlvBuchungsdaten.EditCommand = null;
        this.dlvBuchungsdaten.EmptyListMessage = "Keine Einträge vorhanden.";
        this.dlvBuchungsdaten.Filter = null;
        this.dlvBuchungsdaten.InfoText = null;
        this.dlvBuchungsdaten.IsLoading = false;
        this.dlvBuchungsdaten.Location = new Point(3, 3);
        this.dlvBuchungsdaten.MultiSelect = true;
        this.dlvBuchungsdaten.Name = "dlvBuchungsdaten";
        this.dlvBuchungsdaten.RemoveCommand = null;
        this.dlvBuchungsdaten.SelectedItem = null;
        this.dlvBuchungsdaten.Size = new Size(911, 290);
        this.dlvBuchungsdaten.TabIndex = 0;
        // 
        // cmsButtons
        // 
        this.cmsButtons.Items.AddRange(new ToolStripItem[] { this.tsmiUpload, this.tsmiPrintAndUpload, this.tsmiStartPrinting, this.tsmiAmazonUebersichtOeffnen });
        this.cmsButtons.Name = "cmsButtons";
        this.cmsButtons.Size = new Size(238, 114);
        // 
        // tsmiUpload
        // 
        this.tsmiUpload.Name = "tsmiUpload";
        this.tsmiUpload.Size = new Size(237, 22);
        this.tsmiUpload.Text = "Erneut hochladen";
        // 
        // tsmiPrintAndUpload
        // 
        this.tsmiPrintAndUpload.Name = "tsmiPrintAndUpload";
        this.tsmiPrintAndUpload.Size = new Size(237, 22);
        this.tsmiPrintAndUpload.Text = "Erneut drucken und hochladen";
        // 
        // tsmiStartPrinting
        // 
        this.tsmiStartPrinting.DropDown = this.cmsPrinting;
        this.tsmiStartPrinting.Name = "tsmiStartPrinting";
        this.tsmiStartPrinting.Size = new Size(237, 22);
        this.tsmiStartPrinting.Text = "Start printing";
        // 
        // cmsPrinting
        // 
        this.cmsPrinting.Items.AddRange(new ToolStripItem[] { this.tsmiPrintingAusgewaehlte, this.tsmiPrintingAlle });
        this.cmsPrinting.Name = "cmsPrinting";
        this.cmsPrinting.OwnerItem = this.tsmiStartPrinting;
        this.cmsPrinting.Size = new Size(149, 48);
        // 
        // tsmiPrintingAusgewaehlte
        // 
        this.tsmiPrintingAusgewaehlte.DropDownItems.AddRange(new ToolStripItem[] { this.tsmiPrintingAusgewaehlteBackground, this.tsmiPrintingAusgewaehlteForeground });
        this.tsmiPrintingAusgewaehlte.Name = "tsmiPrintingAusgewaehlte";
        this.tsmiPrintingAusgewaehlte.Size = new Size(148, 22);
        this.tsmiPrintingAusgewaehlte.Text = "Ausgewaehlte";
        // 
        // tsmiPrintingAusgewaehlteBackground
        // 
        this.tsmiPrintingAusgewaehlteBackground.Name = "tsmiPrintingAusgewaehlteBackground";
        this.tsmiPrintingAusgewaehlteBackground.Size = new Size(157, 22);
        this.tsmiPrintingAusgewaehlteBackground.Text = "Im Hintergrund";
        // 
        // tsmiPrintingAusgewaehlteForeground
        // 
        this.tsmiPrintingAusgewaehlteForeground.Name = "tsmiPrintingAusgewaehlteForeground";
        this.tsmiPrintingAusgewaehlteForeground.Size = new Size(157, 22);
        this.tsmiPrintingAusgewaehlteForeground.Text = "Im Vordergrund";
        // 
        // tsmiPrintingAlle
        // 
        this.tsmiPrintingAlle.DropDownItems.AddRange(new ToolStripItem[] { this.tsmiPrintingAlleBackground, this.tsmiPrintingAlleForeground });
        this.tsmiPrintingAlle.Name = "tsmiPrintingAlle";
        this.tsmiPrintingAlle.Size = new Size(148, 22);
        this.tsmiPrintingAlle.Text = "Alle";
        // 
        // tsmiPrintingAlleBackground
        // 
        this.tsmiPrintingAlleBackground.Name = "tsmiPrintingAlleBackground";
        this.tsmiPrintingAlleBackground.Size = new Size(157, 22);
        this.tsmiPrintingAlleBackground.Text = "Im Hintergrund";
        // 
        // tsmiPrintingAlleForeground
        // 
        this.tsmiPrintingAlleForeground.Name = "tsmiPrintingAlleForeground";
        this.tsmiPrintingAlleForeground.Size = new Size(157, 22);
        this.tsmiPrintingAlleForeground.Text = "Im Vordergrund";
        // 
        // lblAnzahlBuchungsdaten
        // 
        this.lblAnzahlBuchungsdaten.AutoSize = true;
        this.lblAnzahlBuchungsdaten.Dock = DockStyle.Fill;
        this.lblAnzahlBuchungsdaten.Location = new Point(901, 296);
        this.lblAnzahlBuchungsdaten.Name = "lblAnzahlBuchungsdaten";
        this.lblAnzahlBuchungsdaten.Size = new Size(13, 13);
        this.lblAnzahlBuchungsdaten.TabIndex = 2;
        this.lblAnzahlBuchungsdaten.Text = "0";
        this.lblAnzahlBuchungsdaten.TextAlign = ContentAlignment.TopRight;
        // 
        // gbMessage
        // 
        this.gbMessage.AutoSize = true;
        this.gbMessage.Controls.Add(this.rtbMessage);
        this.gbMessage.Dock = DockStyle.Fill;
        this.gbMessage.Location = new Point(0, 0);
        this.gbMessage.Name = "gbMessage";
        this.gbMessage.Size = new Size(917, 37);
        this.gbMessage.TabIndex = 1;
        this.gbMessage.TabStop = false;
        this.gbMessage.Text = "Message";
        // 
        // rtbMessage
        // 
        this.rtbMessage.BackColor = SystemColors.ButtonHighlight;
        this.rtbMessage.Dock = DockStyle.Fill;
        this.rtbMessage.Location = new Point(3, 16);
        this.rtbMessage.Name = "rtbMessage";
        this.rtbMessage.ReadOnly = true;
        this.rtbMessage.Size = new Size(911, 18);
        this.rtbMessage.TabIndex = 0;
        this.rtbMessage.Text = "";
        // 
        // flpButton
        // 
        this.flpButton.AutoSize = true;
        this.tlpMain.SetColumnSpan(this.flpButton, 2);
        this.flpButton.Controls.Add(this.btnUpload);
        this.flpButton.Controls.Add(this.btnPrintAndUpload);
        this.flpButton.Controls.Add(this.sbtnStartPrinting);
        this.flpButton.Controls.Add(this.btnAmazonUebersichtOeffnen);
        this.flpButton.Dock = DockStyle.Fill;
        this.flpButton.Location = new Point(3, 444);
        this.flpButton.Name = "flpButton";
        this.flpButton.Size = new Size(923, 29);
        this.flpButton.TabIndex = 1;
        // 
        // btnUpload
        // 
        this.btnUpload.AutoSize = true;
        this.btnUpload.Dock = DockStyle.Fill;
        this.btnUpload.Location = new Point(3, 3);
        this.btnUpload.Name = "btnUpload";
        this.btnUpload.Size = new Size(75, 23);
        this.btnUpload.TabIndex = 1;
        this.btnUpload.Text = "Upload";
        this.btnUpload.UseVisualStyleBackColor = true;
        // 
        // btnPrintAndUpload
        // 
        this.btnPrintAndUpload.AutoSize = true;
        this.btnPrintAndUpload.Dock = DockStyle.Fill;
        this.btnPrintAndUpload.Location = new Point(84, 3);
        this.btnPrintAndUpload.Name = "btnPrintAndUpload";
        this.btnPrintAndUpload.Size = new Size(94, 23);
        this.btnPrintAndUpload.TabIndex = 2;
        this.btnPrintAndUpload.Text = "Print and upload";
        this.btnPrintAndUpload.UseVisualStyleBackColor = true;
        // 
        // sbtnStartPrinting
        // 
        this.sbtnStartPrinting.AutoSize = true;
        this.sbtnStartPrinting.ContextMenuStrip = this.cmsPrinting;
        this.sbtnStartPrinting.Location = new Point(184, 3);
        this.sbtnStartPrinting.Name = "sbtnStartPrinting";
        this.sbtnStartPrinting.Size = new Size(103, 23);
        this.sbtnStartPrinting.SplitMenuStrip = this.cmsPrinting;
        this.sbtnStartPrinting.TabIndex = 4;
        this.sbtnStartPrinting.Text = "Start Printing";
        this.sbtnStartPrinting.UseVisualStyleBackColor = true;
        // 
        // btnAmazonUebersichtOeffnen
        // 
        this.btnAmazonUebersichtOeffnen.AutoSize = true;
        this.btnAmazonUebersichtOeffnen.Location = new Point(293, 3);
        this.btnAmazonUebersichtOeffnen.Name = "btnAmazonUebersichtOeffnen";
        this.btnAmazonUebersichtOeffnen.Size = new Size(136, 23);
        this.btnAmazonUebersichtOeffnen.TabIndex = 5;
        this.btnAmazonUebersichtOeffnen.Text = "Amazon Übersicht öffnen";
        this.btnAmazonUebersichtOeffnen.UseVisualStyleBackColor = true;
        // 
        // tsmiAmazonUebersichtOeffnen
        // 
        this.tsmiAmazonUebersichtOeffnen.Name = "tsmiAmazonUebersichtOeffnen";
        this.tsmiAmazonUebersichtOeffnen.Size = new Size(237, 22);
        this.tsmiAmazonUebersichtOeffnen.Text = "Amazon Übersicht öffnen";
        // 
        // IduBeleguploadControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "IduBeleguploadControl";
        this.Size = new Size(929, 476);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.gbUpload.ResumeLayout(false);
        this.scDataViews.Panel1.ResumeLayout(false);
        this.scDataViews.Panel1.PerformLayout();
        this.scDataViews.Panel2.ResumeLayout(false);
        this.scDataViews.Panel2.PerformLayout();
        ((ISupportInitialize)this.scDataViews).EndInit();
        this.scDataViews.ResumeLayout(false);
        this.tlpBuchungsdaten.ResumeLayout(false);
        this.tlpBuchungsdaten.PerformLayout();
        this.cmsButtons.ResumeLayout(false);
        this.cmsPrinting.ResumeLayout(false);
        this.gbMessage.ResumeLayout(false);
        this.flpButton.ResumeLayout(false);
        this.flpButton.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion component designer generated code
}
