namespace melveFen.Forms.Marktplatzverwaltung.AmazonSelbsterstellteProduktseiten.Forms;

partial class AmazonSelbsterstellteProduktseitenControl
{
    private System.ComponentModel.IContainer components = null!;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.contextMenuStripListView = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.artikelErneutAnAmazonSendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.artikelOeffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fehlermeldungenAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.verknuepfteFelderAktualisierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStripTestvorlagen = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.verzeichnisAuswaehlenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.amazonItemListFilterControl = new AmazonSelbsterstelleProduktseitenFilterControl();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.buttonBearbeiten = new System.Windows.Forms.Button();
        this.gbFehlerBox = new System.Windows.Forms.GroupBox();
        this.tbFehlermeldung = new System.Windows.Forms.TextBox();
        this.labelSummary = new System.Windows.Forms.Label();
        this.buttonLoeschen = new System.Windows.Forms.Button();
        this.buttonProduktseiteErstellen = new System.Windows.Forms.Button();
        this.splitButtonTestvorlagenErzeugen = new privaNix.SplitButton(this.components);
        this.contextMenuStripListView.SuspendLayout();
        this.contextMenuStripTestvorlagen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.gbFehlerBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // contextMenuStripListView
        // 
        this.contextMenuStripListView.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.contextMenuStripListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.artikelErneutAnAmazonSendenToolStripMenuItem,
            this.artikelOeffnenToolStripMenuItem,
            this.fehlermeldungenAnzeigenToolStripMenuItem,
            this.verknuepfteFelderAktualisierenToolStripMenuItem});
        this.contextMenuStripListView.Name = "contextMenuStripListView";
        this.contextMenuStripListView.Size = new System.Drawing.Size(251, 92);
        // 
        // artikelErneutAnAmazonSendenToolStripMenuItem
        // 
        this.artikelErneutAnAmazonSendenToolStripMenuItem.Name = "artikelErneutAnAmazonSendenToolStripMenuItem";
        this.artikelErneutAnAmazonSendenToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
        this.artikelErneutAnAmazonSendenToolStripMenuItem.Text = "Artikel erneut an Amazon Senden";
        // 
        // artikelOeffnenToolStripMenuItem
        // 
        this.artikelOeffnenToolStripMenuItem.Name = "artikelOeffnenToolStripMenuItem";
        this.artikelOeffnenToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
        this.artikelOeffnenToolStripMenuItem.Text = "Artikel öffnen...";
        // 
        // fehlermeldungenAnzeigenToolStripMenuItem
        // 
        this.fehlermeldungenAnzeigenToolStripMenuItem.Name = "fehlermeldungenAnzeigenToolStripMenuItem";
        this.fehlermeldungenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
        this.fehlermeldungenAnzeigenToolStripMenuItem.Text = "Fehlermeldungen anzeigen";
        // 
        // verknuepfteFelderAktualisierenToolStripMenuItem
        // 
        this.verknuepfteFelderAktualisierenToolStripMenuItem.Name = "verknuepfteFelderAktualisierenToolStripMenuItem";
        this.verknuepfteFelderAktualisierenToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
        this.verknuepfteFelderAktualisierenToolStripMenuItem.Text = "Verknüpfte Felder aktualisieren";
        // 
        // contextMenuStripTestvorlagen
        // 
        this.contextMenuStripTestvorlagen.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.contextMenuStripTestvorlagen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verzeichnisAuswaehlenToolStripMenuItem});
        this.contextMenuStripTestvorlagen.Name = "contextMenuStrip1";
        this.contextMenuStripTestvorlagen.Size = new System.Drawing.Size(201, 26);
        // 
        // verzeichnisAuswaehlenToolStripMenuItem
        // 
        this.verzeichnisAuswaehlenToolStripMenuItem.Name = "verzeichnisAuswaehlenToolStripMenuItem";
        this.verzeichnisAuswaehlenToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
        this.verzeichnisAuswaehlenToolStripMenuItem.Text = "Verzeichnis auswählen...";
        // 
        // amazonItemListFilterControl
        // 
        this.amazonItemListFilterControl.AutoSize = true;
        this.amazonItemListFilterControl.DataSource = null!;
        this.amazonItemListFilterControl.Dock = System.Windows.Forms.DockStyle.Top;
        this.amazonItemListFilterControl.Location = new System.Drawing.Point(0, 0);
        this.amazonItemListFilterControl.Margin = new System.Windows.Forms.Padding(4);
        this.amazonItemListFilterControl.Name = "amazonItemListFilterControl";
        this.amazonItemListFilterControl.Size = new System.Drawing.Size(805, 53);
        this.amazonItemListFilterControl.TabIndex = 0;
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 53);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.dataListView);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.panel1);
        this.splitContainer1.Size = new System.Drawing.Size(805, 399);
        this.splitContainer1.SplitterDistance = 350;
        this.splitContainer1.TabIndex = 2;
        // 
        // dataListView
        // 
        this.dataListView.AllowRearrangingDragAndDrop = false;
        this.dataListView.AllowSerialization = true;
        this.dataListView.AutoSelectAddedItem = true;
        this.dataListView.AutoSelectFirstItem = true;
        this.dataListView.AutoSelectNextItemAfterRemoval = true;
        this.dataListView.CheckBoxes = false;
        this.dataListView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        this.dataListView.ContextMenuStrip = this.contextMenuStripListView;
        this.dataListView.DataMember = string.Empty;
        this.dataListView.DataSource = null!;
        this.dataListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataListView.EditCommand = null!;
        this.dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
        this.dataListView.Filter = null!;
        this.dataListView.InfoText = null!;
        this.dataListView.IsLoading = false;
        this.dataListView.Location = new System.Drawing.Point(0, 0);
        this.dataListView.Margin = new System.Windows.Forms.Padding(4);
        this.dataListView.MultiSelect = true;
        this.dataListView.Name = "dataListView";
        this.dataListView.RemoveCommand = null!;
        this.dataListView.SelectedItem = null!;
        this.dataListView.Size = new System.Drawing.Size(805, 280);
        this.dataListView.TabIndex = 9;
        // 
        // panel1
        // 
        this.panel1.AutoSize = true;
        this.panel1.Controls.Add(this.tableLayoutPanel2);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.MinimumSize = new System.Drawing.Size(100, 100);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(805, 115);
        this.panel1.TabIndex = 9;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoScroll = true;
        this.tableLayoutPanel2.AutoScrollMinSize = new System.Drawing.Size(739, 0);
        this.tableLayoutPanel2.ColumnCount = 5;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.Controls.Add(this.buttonBearbeiten, 0, 1);
        this.tableLayoutPanel2.Controls.Add(this.gbFehlerBox, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.labelSummary, 4, 1);
        this.tableLayoutPanel2.Controls.Add(this.buttonLoeschen, 1, 1);
        this.tableLayoutPanel2.Controls.Add(this.buttonProduktseiteErstellen, 2, 1);
        this.tableLayoutPanel2.Controls.Add(this.splitButtonTestvorlagenErzeugen, 3, 1);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(0, 31);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 2;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.Size = new System.Drawing.Size(805, 115);
        this.tableLayoutPanel2.TabIndex = 12;
        // 
        // buttonBearbeiten
        // 
        this.buttonBearbeiten.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonBearbeiten.Location = new System.Drawing.Point(3, 81);
        this.buttonBearbeiten.MaximumSize = new System.Drawing.Size(187, 31);
        this.buttonBearbeiten.MinimumSize = new System.Drawing.Size(187, 31);
        this.buttonBearbeiten.Name = "buttonBearbeiten";
        this.buttonBearbeiten.Size = new System.Drawing.Size(187, 31);
        this.buttonBearbeiten.TabIndex = 0;
        this.buttonBearbeiten.Text = "Bearbeiten";
        this.buttonBearbeiten.UseVisualStyleBackColor = true;
        // 
        // gbFehlerBox
        // 
        this.gbFehlerBox.AutoSize = true;
        this.tableLayoutPanel2.SetColumnSpan(this.gbFehlerBox, 6);
        this.gbFehlerBox.Controls.Add(this.tbFehlermeldung);
        this.gbFehlerBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbFehlerBox.Location = new System.Drawing.Point(2, 2);
        this.gbFehlerBox.Margin = new System.Windows.Forms.Padding(2);
        this.gbFehlerBox.Name = "gbFehlerBox";
        this.gbFehlerBox.Padding = new System.Windows.Forms.Padding(2);
        this.gbFehlerBox.Size = new System.Drawing.Size(801, 74);
        this.gbFehlerBox.TabIndex = 3;
        this.gbFehlerBox.TabStop = false;
        this.gbFehlerBox.Text = "Fehlermeldung";
        // 
        // tbFehlermeldung
        // 
        this.tbFehlermeldung.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbFehlermeldung.Location = new System.Drawing.Point(2, 15);
        this.tbFehlermeldung.Margin = new System.Windows.Forms.Padding(2);
        this.tbFehlermeldung.Multiline = true;
        this.tbFehlermeldung.Name = "tbFehlermeldung";
        this.tbFehlermeldung.ReadOnly = true;
        this.tbFehlermeldung.Size = new System.Drawing.Size(797, 57);
        this.tbFehlermeldung.TabIndex = 0;
        // 
        // labelSummary
        // 
        this.labelSummary.AutoSize = true;
        this.labelSummary.Dock = System.Windows.Forms.DockStyle.Right;
        this.labelSummary.Location = new System.Drawing.Point(775, 78);
        this.labelSummary.Name = "labelSummary";
        this.labelSummary.Size = new System.Drawing.Size(27, 37);
        this.labelSummary.TabIndex = 11;
        this.labelSummary.Text = "-test-";
        // 
        // buttonLoeschen
        // 
        this.buttonLoeschen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonLoeschen.Location = new System.Drawing.Point(196, 81);
        this.buttonLoeschen.MaximumSize = new System.Drawing.Size(187, 31);
        this.buttonLoeschen.MinimumSize = new System.Drawing.Size(187, 31);
        this.buttonLoeschen.Name = "buttonLoeschen";
        this.buttonLoeschen.Size = new System.Drawing.Size(187, 31);
        this.buttonLoeschen.TabIndex = 1;
        this.buttonLoeschen.Text = "Löschen";
        this.buttonLoeschen.UseVisualStyleBackColor = true;
        // 
        // buttonProduktseiteErstellen
        // 
        this.buttonProduktseiteErstellen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.buttonProduktseiteErstellen.Location = new System.Drawing.Point(389, 81);
        this.buttonProduktseiteErstellen.MaximumSize = new System.Drawing.Size(187, 31);
        this.buttonProduktseiteErstellen.MinimumSize = new System.Drawing.Size(187, 31);
        this.buttonProduktseiteErstellen.Name = "buttonProduktseiteErstellen";
        this.buttonProduktseiteErstellen.Size = new System.Drawing.Size(187, 31);
        this.buttonProduktseiteErstellen.TabIndex = 2;
        this.buttonProduktseiteErstellen.Text = "Produktseite erstellen";
        this.buttonProduktseiteErstellen.UseVisualStyleBackColor = true;
        // 
        // splitButtonTestvorlagenErzeugen
        // 
        this.splitButtonTestvorlagenErzeugen.AutoSize = true;
        this.splitButtonTestvorlagenErzeugen.ContextMenuStrip = this.contextMenuStripTestvorlagen;
        this.splitButtonTestvorlagenErzeugen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitButtonTestvorlagenErzeugen.Location = new System.Drawing.Point(582, 81);
        this.splitButtonTestvorlagenErzeugen.MaximumSize = new System.Drawing.Size(187, 31);
        this.splitButtonTestvorlagenErzeugen.MinimumSize = new System.Drawing.Size(187, 31);
        this.splitButtonTestvorlagenErzeugen.Name = "splitButtonTestvorlagenErzeugen";
        this.splitButtonTestvorlagenErzeugen.Size = new System.Drawing.Size(187, 31);
        this.splitButtonTestvorlagenErzeugen.SplitMenuStrip = this.contextMenuStripTestvorlagen;
        this.splitButtonTestvorlagenErzeugen.TabIndex = 3;
        this.splitButtonTestvorlagenErzeugen.Text = "Testvorlagen erzeugen";
        this.splitButtonTestvorlagenErzeugen.UseVisualStyleBackColor = true;
        // 
        // AmazonSelbsterstellteProduktseitenControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.amazonItemListFilterControl);
        this.Name = "AmazonSelbsterstellteProduktseitenControl";
        this.Size = new System.Drawing.Size(805, 452);
        this.contextMenuStripListView.ResumeLayout(false);
        this.contextMenuStripTestvorlagen.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.gbFehlerBox.ResumeLayout(false);
        this.gbFehlerBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private CYLATRO.Common.Forms.ListView.DataListView dataListView = null!;
    private System.Windows.Forms.Panel panel1 = null!;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2 = null!;
    private System.Windows.Forms.Button buttonBearbeiten = null!;
    private System.Windows.Forms.Button buttonLoeschen = null!;
    private System.Windows.Forms.Button buttonProduktseiteErstellen = null!;
    private privaNix.SplitButton splitButtonTestvorlagenErzeugen = null!;
    private System.Windows.Forms.Label labelSummary = null!;
    private System.Windows.Forms.GroupBox gbFehlerBox = null!;
    private System.Windows.Forms.TextBox tbFehlermeldung = null!;
    private System.Windows.Forms.SplitContainer splitContainer1 = null!;
    private AmazonSelbsterstelleProduktseitenFilterControl amazonItemListFilterControl = null!;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripTestvorlagen = null!;
    private System.Windows.Forms.ToolStripMenuItem verzeichnisAuswaehlenToolStripMenuItem = null!;
    private System.Windows.Forms.ErrorProvider errorProvider = null!;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripListView = null!;
    private System.Windows.Forms.ToolStripMenuItem artikelErneutAnAmazonSendenToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripMenuItem artikelOeffnenToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripMenuItem fehlermeldungenAnzeigenToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripMenuItem verknuepfteFelderAktualisierenToolStripMenuItem = null!;
}
