namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;

partial class SCXWichtigeEreignisseControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private global::System.ComponentModel.IContainer? components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        if (disposing)
            _listViewAsyncDataManager?.Dispose();

        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.scxWichtigeEreignisseFilterControl = new SCXWichtigeEreignisseFilterControl();
            this.lvEreignisse = new CYLATRO.Common.Forms.ListView.DataListView();
            this.cmsWichtigeEreignisse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiReferenzOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDetailsOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMarkieren = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblSummary = new System.Windows.Forms.Label();
            this.btnDetailsOeffnen = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.cmsWichtigeEreignisse.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.scxWichtigeEreignisseFilterControl, 0, 0);
            this.tlpMain.Controls.Add(this.lvEreignisse, 0, 1);
            this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(1306, 773);
            this.tlpMain.TabIndex = 0;
            // 
            // scxWichtigeEreignisseFilterControl
            // 
            this.scxWichtigeEreignisseFilterControl.AutoSize = true;
            this.scxWichtigeEreignisseFilterControl.Channel = null;
            this.scxWichtigeEreignisseFilterControl.DataSource = null;
            this.scxWichtigeEreignisseFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scxWichtigeEreignisseFilterControl.Location = new System.Drawing.Point(3, 3);
            this.scxWichtigeEreignisseFilterControl.Name = "scxWichtigeEreignisseFilterControl";
            this.scxWichtigeEreignisseFilterControl.ScxChannels = null;
            this.scxWichtigeEreignisseFilterControl.Severity = CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums.ScxNotificationSeverity.Any;
            this.scxWichtigeEreignisseFilterControl.Size = new System.Drawing.Size(1300, 53);
            this.scxWichtigeEreignisseFilterControl.Suchtext = "";
            this.scxWichtigeEreignisseFilterControl.TabIndex = 0;
            this.scxWichtigeEreignisseFilterControl.Type = CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums.ScxNotificationType.Any;
            // 
            // lvEreignisse
            // 
            this.lvEreignisse.AllowRearrangingDragAndDrop = false;
            this.lvEreignisse.AutoSelectAddedItem = true;
            this.lvEreignisse.AutoSelectFirstItem = true;
            this.lvEreignisse.AutoSelectNextItemAfterRemoval = true;
            this.lvEreignisse.AutoSize = true;
            this.lvEreignisse.CheckBoxes = false;
            this.lvEreignisse.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvEreignisse.ContextMenuStrip = this.cmsWichtigeEreignisse;
            this.lvEreignisse.DataMember = "";
            this.lvEreignisse.DataSource = null;
            this.lvEreignisse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEreignisse.EditCommand = null;
            this.lvEreignisse.EmptyListMessage = "Keine Einträge vorhanden.";
            this.lvEreignisse.Filter = null;
            this.lvEreignisse.InfoText = null;
            this.lvEreignisse.IsLoading = false;
            this.lvEreignisse.Location = new System.Drawing.Point(3, 62);
            this.lvEreignisse.MultiSelect = true;
            this.lvEreignisse.Name = "lvEreignisse";
            this.lvEreignisse.RemoveCommand = null;
            this.lvEreignisse.SelectedItem = null;
            this.lvEreignisse.Size = new System.Drawing.Size(1300, 669);
            this.lvEreignisse.TabIndex = 1;
            // 
            // cmsWichtigeEreignisse
            // 
            this.cmsWichtigeEreignisse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiReferenzOeffnen,
            this.tsmiMarkieren,
            this.tsmiLoeschen,
            this.tsmiDetailsOeffnen});
            this.cmsWichtigeEreignisse.Name = "cmsWichtigeEreignisse";
            this.cmsWichtigeEreignisse.Size = new System.Drawing.Size(190, 114);
            // 
            // tsmiReferenzOeffnen
            // 
            this.tsmiReferenzOeffnen.Name = "tsmiReferenzOeffnen";
            this.tsmiReferenzOeffnen.Size = new System.Drawing.Size(189, 22);
            this.tsmiReferenzOeffnen.Text = "Referenz öffnen";
            // 
            // tsmiMarkieren
            // 
            this.tsmiMarkieren.Name = "tsmiMarkieren";
            this.tsmiMarkieren.Size = new System.Drawing.Size(189, 22);
            this.tsmiMarkieren.Text = "Als erledigt markieren";
            // 
            // tsmiLoeschen
            // 
            this.tsmiLoeschen.Name = "tsmiLoeschen";
            this.tsmiLoeschen.Size = new System.Drawing.Size(189, 22);
            this.tsmiLoeschen.Text = "Löschen";
            // 
            // tsmiDetailsOeffnen
            // 
            this.tsmiDetailsOeffnen.Name = "tsmiDetailsOeffnen";
            this.tsmiDetailsOeffnen.Size = new System.Drawing.Size(189, 22);
            this.tsmiDetailsOeffnen.Text = "Details öffnen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.btnMarkieren, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpen, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSummary, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDetailsOeffnen, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 737);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1300, 33);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnMarkieren
            // 
            this.btnMarkieren.AutoSize = true;
            this.btnMarkieren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMarkieren.Location = new System.Drawing.Point(102, 3);
            this.btnMarkieren.Name = "btnMarkieren";
            this.btnMarkieren.Size = new System.Drawing.Size(138, 27);
            this.btnMarkieren.TabIndex = 2;
            this.btnMarkieren.Text = "Als erledigt kennzeichnen";
            this.btnMarkieren.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpen.Location = new System.Drawing.Point(3, 3);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(93, 27);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Referenz öffnen";
            this.btnOpen.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.AutoSize = true;
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.Location = new System.Drawing.Point(246, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 27);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Löschen";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(1267, 0);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(30, 13);
            this.lblSummary.TabIndex = 3;
            this.lblSummary.Text = "-test-";
            // 
            // btnDetailsOeffnen
            // 
            this.btnDetailsOeffnen.AutoSize = true;
            this.btnDetailsOeffnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDetailsOeffnen.Location = new System.Drawing.Point(327, 3);
            this.btnDetailsOeffnen.Name = "btnDetailsOeffnen";
            this.btnDetailsOeffnen.Size = new System.Drawing.Size(90, 27);
            this.btnDetailsOeffnen.TabIndex = 4;
            this.btnDetailsOeffnen.Text = "Details öffnen";
            this.btnDetailsOeffnen.UseVisualStyleBackColor = true;
            // 
            // SCXWichtigeEreignisseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Name = "SCXWichtigeEreignisseControl";
            this.Size = new System.Drawing.Size(1306, 773);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.cmsWichtigeEreignisse.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    #endregion

    private global::System.Windows.Forms.TableLayoutPanel tlpMain;
    private SCXWichtigeEreignisseFilterControl scxWichtigeEreignisseFilterControl;
    private global::CYLATRO.Common.Forms.ListView.DataListView lvEreignisse;
    private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private global::System.Windows.Forms.Button btnMarkieren;
    private global::System.Windows.Forms.Button btnOpen;
    private global::System.Windows.Forms.Button btnDelete;
    private global::System.Windows.Forms.Label lblSummary;
    private global::System.Windows.Forms.ContextMenuStrip cmsWichtigeEreignisse;
    private global::System.Windows.Forms.ToolStripMenuItem tsmiReferenzOeffnen;
    private global::System.Windows.Forms.ToolStripMenuItem tsmiMarkieren;
    private global::System.Windows.Forms.ToolStripMenuItem tsmiLoeschen;
    private global::System.Windows.Forms.ToolStripMenuItem tsmiDetailsOeffnen;
    private global::System.Windows.Forms.Button btnDetailsOeffnen;
}
