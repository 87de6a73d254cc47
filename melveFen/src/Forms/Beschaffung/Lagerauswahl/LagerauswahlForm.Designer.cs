using melveFen.Forms.Beschaffung.Lagerauswahl.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using privaNix.Dialog;

namespace melveFen.Forms.Beschaffung.Lagerauswahl;

partial class LagerauswahlForm
{
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LagerauswahlForm));
        tableLayoutPanel1 = new TableLayoutPanel();
        cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
        cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        dlvLagerauswahl = new CYLATRO.Common.Forms.ListView.DataListView();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(cylatroDialogHeader1, 0, 0);
        tableLayoutPanel1.Controls.Add(cylatroDialogFooter1, 0, 2);
        tableLayoutPanel1.Controls.Add(dlvLagerauswahl, 0, 1);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(800, 450);
        tableLayoutPanel1.TabIndex = 0;
        // 
        // cylatroDialogHeader1
        // 
        cylatroDialogHeader1.Description = "Hier kann ein Lager aus der Liste ausgewählt werden";
        cylatroDialogHeader1.Dock = DockStyle.Top;
        cylatroDialogHeader1.HelpText = "Dokumentation";
        cylatroDialogHeader1.HelpUrl = null;
        cylatroDialogHeader1.Location = new Point(0, 0);
        cylatroDialogHeader1.Margin = new Padding(0);
        cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        cylatroDialogHeader1.Size = new Size(800, 50);
        cylatroDialogHeader1.TabIndex = 0;
        cylatroDialogHeader1.Text = "Lagerauswahl";
        // 
        // cylatroDialogFooter1
        // 
        cylatroDialogFooter1.BackColor = SystemColors.Control;
        cylatroDialogFooter1.Dock = DockStyle.Bottom;
        cylatroDialogFooter1.Location = new Point(3, 405);
        cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        cylatroDialogFooter1.Size = new Size(794, 42);
        cylatroDialogFooter1.TabIndex = 1;
        cylatroDialogFooter1.Text = "cylatroDialogFooter1";
        // 
        // dlvLagerauswahl
        // 
        dlvLagerauswahl.AllowRearrangingDragAndDrop = false;
        dlvLagerauswahl.AutoSelectAddedItem = true;
        dlvLagerauswahl.AutoSelectFirstItem = true;
        dlvLagerauswahl.AutoSelectNextItemAfterRemoval = true;
        dlvLagerauswahl.CheckBoxes = false;
        dlvLagerauswahl.ColumnHeaderStyle = ColumnHeaderStyle.Nonclickable;
        dlvLagerauswahl.DataMember = string.Empty;
        dlvLagerauswahl.DataSource = null;
        dlvLagerauswahl.Dock = DockStyle.Fill;
        dlvLagerauswahl.EditCommand = null;
        dlvLagerauswahl.EmptyListMessage = "Keine Einträge vorhanden.";
        dlvLagerauswahl.Filter = null;
        dlvLagerauswahl.InfoText = null;
        dlvLagerauswahl.IsLoading = false;
        dlvLagerauswahl.Location = new Point(4, 54);
        dlvLagerauswahl.Margin = new Padding(4, 4, 4, 4);
        dlvLagerauswahl.MultiSelect = false;
        dlvLagerauswahl.Name = "dlvLagerauswahl";
        dlvLagerauswahl.RemoveCommand = null;
        dlvLagerauswahl.SelectedItem = null;
        dlvLagerauswahl.Size = new Size(792, 344);
        dlvLagerauswahl.TabIndex = 2;
        // 
        // LagerauswahlForm
        // 
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        Controls.Add(tableLayoutPanel1);
        Name = "LagerauswahlForm";
        Text = "Lagerauswahl";
        tableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion
    
    private TableLayoutPanel tableLayoutPanel1;
    private privaNix.cylatroDialogHeader cylatroDialogHeader1;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private CYLATRO.Common.Forms.ListView.DataListView dlvLagerauswahl;
}
