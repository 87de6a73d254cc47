using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship;

partial class DhlExportDocumentsSettingsForm
{
    private IContainer components;
    private cylatroDialogHeader dialogHeader;
    private cylatroDialogFooter dialogFooter;
    private TableLayoutPanel tableLayoutPanel1;
    private DhlExportDocumentsSettingsControl settingsControl;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(DhlExportDocumentsSettingsForm));
        dialogFooter = new cylatroDialogFooter();
        tableLayoutPanel1 = new TableLayoutPanel();
        settingsControl = new DhlExportDocumentsSettingsControl();
        dialogHeader = new cylatroDialogHeader();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // dialogFooter
        // 
        dialogFooter.BackColor = SystemColors.Control;
        resources.ApplyResources(dialogFooter, "dialogFooter");
        dialogFooter.Name = "dialogFooter";
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
        tableLayoutPanel1.Controls.Add(settingsControl, 0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // settingsControl
        // 
        resources.ApplyResources(settingsControl, "settingsControl");
        settingsControl.GroupedPositionText = string.Empty;
        settingsControl.Name = "settingsControl";
        settingsControl.ShrinkTaricCode = false;
        // 
        // dialogHeader
        // 
        dialogHeader.Description = "Einstellungen zum Erzeugen von Exportdokumenten mit DHL";
        resources.ApplyResources(dialogHeader, "dialogHeader");
        dialogHeader.HelpText = "Dokumentation";
        dialogHeader.HelpUrl = "http://help.example/exportdocs";
        dialogHeader.Name = "dialogHeader";
        // 
        // DhlExportDocumentsSettingsForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tableLayoutPanel1);
        Controls.Add(dialogFooter);
        Controls.Add(dialogHeader);
        MinimizeBox = false;
        Name = "DhlExportDocumentsSettingsForm";
        FormClosing += new FormClosingEventHandler(DhlExportDocumentsSettingsForm_FormClosing);
        tableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }
}
