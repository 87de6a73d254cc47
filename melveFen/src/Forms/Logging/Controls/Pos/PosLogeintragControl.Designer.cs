using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Logging.Controls.Pos;

partial class PosLogeintragControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
            _einträgeManager?.Dispose();

        base.Dispose(disposing);
    }

    #region Vom Komponentendesginer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        tlpMain = new TableLayoutPanel();
        ctrlFilter = new PosLogeintragFilterControl();
        lvEinträge = new CYLATRO.Common.Forms.ListView.DataListView();
        lblStatus = new Label();
        tlpMain.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 1;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpMain.Controls.Add(ctrlFilter, 0, 0);
        tlpMain.Controls.Add(lvEinträge, 0, 1);
        tlpMain.Controls.Add(lblStatus, 0, 2);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 3;
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.Size = new Size(1096, 530);
        tlpMain.TabIndex = 0;
        // 
        // ctrlFilter
        // 
        ctrlFilter.AutoSize = true;
        ctrlFilter.DataSource = null;
        ctrlFilter.Dock = DockStyle.Fill;
        ctrlFilter.Location = new Point(3, 3);
        ctrlFilter.Name = "ctrlFilter";
        ctrlFilter.Size = new Size(1090, 56);
        ctrlFilter.TabIndex = 0;
        // 
        // lvEinträge
        // 
        lvEinträge.AllowRearrangingDragAndDrop = false;
        lvEinträge.AutoSelectAddedItem = true;
        lvEinträge.AutoSelectFirstItem = true;
        lvEinträge.AutoSelectNextItemAfterRemoval = true;
        lvEinträge.CheckBoxes = false;
        lvEinträge.ColumnHeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvEinträge.DataMember = "";
        lvEinträge.DataSource = null;
        lvEinträge.Dock = DockStyle.Fill;
        lvEinträge.EditCommand = null;
        lvEinträge.EmptyListMessage = "Keine Einträge vorhanden.";
        lvEinträge.Filter = null;
        lvEinträge.InfoText = null;
        lvEinträge.IsLoading = false;
        lvEinträge.Location = new Point(3, 65);
        lvEinträge.MultiSelect = true;
        lvEinträge.Name = "lvEinträge";
        lvEinträge.RemoveCommand = null;
        lvEinträge.SelectedItem = null;
        lvEinträge.Size = new Size(1090, 449);
        lvEinträge.TabIndex = 1;
        // 
        // lblStatus
        // 
        lblStatus.AutoSize = true;
        lblStatus.Dock = DockStyle.Fill;
        lblStatus.Location = new Point(3, 517);
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(1090, 13);
        lblStatus.TabIndex = 2;
        lblStatus.TextAlign = ContentAlignment.MiddleRight;
        // 
        // ZahlungsabgleichLogeintragControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "ZahlungsabgleichLogeintragControl";
        Size = new Size(1096, 530);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    
    private TableLayoutPanel tlpMain;
    private PosLogeintragFilterControl ctrlFilter;
    private CYLATRO.Common.Forms.ListView.DataListView lvEinträge;
    private Label lblStatus;
}
