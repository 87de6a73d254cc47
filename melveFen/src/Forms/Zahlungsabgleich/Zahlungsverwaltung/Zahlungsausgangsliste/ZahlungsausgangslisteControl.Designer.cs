using talteNor.Actions;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

partial class ZahlungsausgangslisteControl
{
    ///<summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;
    private CYLATRO.Common.Forms.ListView.DataListView lvAusgangszahlungen;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.FlowLayoutPanel flpButtons;
    private System.Windows.Forms.Button btnSenden;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnShowLog;
    private System.Windows.Forms.Label lblStatus;
    private ZahlungsausgangFilterControl ctrlFilter;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        if (disposing)
        {
            _asyncDataManager?.Dispose();
            _asyncDataManager = null;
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
        lvAusgangszahlungen = new CYLATRO.Common.Forms.ListView.DataListView();
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        flpButtons = new System.Windows.Forms.FlowLayoutPanel();
        btnSenden = new System.Windows.Forms.Button();
        btnEdit = new System.Windows.Forms.Button();
        btnDelete = new System.Windows.Forms.Button();
        btnShowLog = new System.Windows.Forms.Button();
        lblStatus = new System.Windows.Forms.Label();
        ctrlFilter = new ZahlungsausgangFilterControl();
        tlpMain.SuspendLayout();
        flpButtons.SuspendLayout();
        SuspendLayout();
        // 
        // lvAusgangszahlungen
        // 
        lvAusgangszahlungen.AllowRearrangingDragAndDrop = false;
        lvAusgangszahlungen.AllowSerialization = true;
        lvAusgangszahlungen.AutoSelectAddedItem = true;
        lvAusgangszahlungen.AutoSelectFirstItem = true;
        lvAusgangszahlungen.AutoSelectNextItemAfterRemoval = true;
        lvAusgangszahlungen.CheckBoxes = false;
        lvAusgangszahlungen.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
        tlpMain.SetColumnSpan(lvAusgangszahlungen, 2);
        lvAusgangszahlungen.DataMember = "";
        lvAusgangszahlungen.DataSource = null;
        lvAusgangszahlungen.Dock = System.Windows.Forms.DockStyle.Fill;
        lvAusgangszahlungen.EditCommand = null;
        lvAusgangszahlungen.EmptyListMessage = "Keine Einträge vorhanden.";
        lvAusgangszahlungen.Filter = null;
        lvAusgangszahlungen.InfoText = null;
        lvAusgangszahlungen.IsLoading = false;
        lvAusgangszahlungen.Location = new System.Drawing.Point(3, 59);
        lvAusgangszahlungen.MultiSelect = true;
        lvAusgangszahlungen.Name = "lvAusgangszahlungen";
        lvAusgangszahlungen.RemoveCommand = null;
        lvAusgangszahlungen.SelectedItem = null;
        lvAusgangszahlungen.Size = new System.Drawing.Size(1202, 374);
        lvAusgangszahlungen.TabIndex = 1;
        // 
        // tlpMain
        // 
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpMain.Controls.Add(lvAusgangszahlungen, 0, 1);
        tlpMain.Controls.Add(flpButtons, 0, 2);
        tlpMain.Controls.Add(lblStatus, 1, 2);
        tlpMain.Controls.Add(ctrlFilter, 0, 0);
        tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpMain.Location = new System.Drawing.Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpMain.Size = new System.Drawing.Size(1208, 471);
        tlpMain.TabIndex = 0;
        // 
        // flpButtons
        // 
        flpButtons.AutoSize = true;
        flpButtons.Controls.Add(btnSenden);
        flpButtons.Controls.Add(btnEdit);
        flpButtons.Controls.Add(btnDelete);
        flpButtons.Controls.Add(btnShowLog);
        flpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        flpButtons.Location = new System.Drawing.Point(3, 439);
        flpButtons.Name = "flpButtons";
        flpButtons.Size = new System.Drawing.Size(1159, 29);
        flpButtons.TabIndex = 2;
        // 
        // btnSenden
        // 
        btnSenden.AutoSize = true;
        btnSenden.Location = new System.Drawing.Point(3, 3);
        btnSenden.Name = "btnSenden";
        btnSenden.Size = new System.Drawing.Size(75, 23);
        btnSenden.TabIndex = 0;
        btnSenden.Text = "&Senden";
        btnSenden.UseVisualStyleBackColor = true;
        // 
        // btnEdit
        // 
        btnEdit.AutoSize = true;
        btnEdit.Location = new System.Drawing.Point(84, 3);
        btnEdit.Name = "btnEdit";
        btnEdit.Size = new System.Drawing.Size(75, 23);
        btnEdit.TabIndex = 1;
        btnEdit.Text = "&Bearbeiten";
        btnEdit.UseVisualStyleBackColor = true;
        // 
        // btnDelete
        // 
        btnDelete.AutoSize = true;
        btnDelete.Location = new System.Drawing.Point(165, 3);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new System.Drawing.Size(75, 23);
        btnDelete.TabIndex = 2;
        btnDelete.Text = "&Löschen";
        btnDelete.UseVisualStyleBackColor = true;
        // 
        // btnShowLog
        // 
        btnShowLog.AutoSize = true;
        btnShowLog.Location = new System.Drawing.Point(246, 3);
        btnShowLog.Name = "btnShowLog";
        btnShowLog.Size = new System.Drawing.Size(79, 23);
        btnShowLog.TabIndex = 3;
        btnShowLog.Text = "L&og ansehen";
        btnShowLog.UseVisualStyleBackColor = true;
        btnShowLog.Visible = false;
        // 
        // lblStatus
        // 
        lblStatus.AutoSize = true;
        lblStatus.Location = new System.Drawing.Point(1168, 446);
        lblStatus.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new System.Drawing.Size(37, 13);
        lblStatus.TabIndex = 3;
        lblStatus.Text = "Status";
        // 
        // ctrlFilter
        // 
        ctrlFilter.AutoSize = true;
        ctrlFilter.Betrag = 0m;
        tlpMain.SetColumnSpan(ctrlFilter, 2);
        ctrlFilter.DataSource = null;
        ctrlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
        ctrlFilter.Empfaengerkonto = "";
        ctrlFilter.Empfaengername = "";
        ctrlFilter.InternerKommentar = "";
        ctrlFilter.Location = new System.Drawing.Point(0, 0);
        ctrlFilter.Margin = new System.Windows.Forms.Padding(0);
        ctrlFilter.Name = "ctrlFilter";
        ctrlFilter.Size = new System.Drawing.Size(1208, 56);
        ctrlFilter.TabIndex = 0;
        ctrlFilter.TransaktionsId = "";
        ctrlFilter.Verwendungszweck = "";
        // 
        // ZahlungsausgangslisteControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "ZahlungsausgangslisteControl";
        Size = new System.Drawing.Size(1208, 471);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        flpButtons.ResumeLayout(false);
        flpButtons.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}
