namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

partial class VorlagenverwaltungVorlagensetFaxenEinstellungenControl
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetFaxenEinstellungenControl));
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.gbFaxEinstellungen = new System.Windows.Forms.GroupBox();
        this.tlpDruckerEinstellungen = new System.Windows.Forms.TableLayoutPanel();
        this.lblDrucker1 = new System.Windows.Forms.Label();
        this.cmbDrucker1 = new System.Windows.Forms.ComboBox();
        this.gbVorlagen = new System.Windows.Forms.GroupBox();
        this.ctrlVorlagen = new VorlagenverwaltungVorlagenListControl();
        this.tlpMain.SuspendLayout();
        this.gbFaxEinstellungen.SuspendLayout();
        this.tlpDruckerEinstellungen.SuspendLayout();
        this.gbVorlagen.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.gbFaxEinstellungen, 0, 0);
        this.tlpMain.Controls.Add(this.gbVorlagen, 0, 1);
        this.tlpMain.Name = "tlpMain";
        // 
        // gbFaxEinstellungen
        // 
        resources.ApplyResources(this.gbFaxEinstellungen, "gbFaxEinstellungen");
        this.gbFaxEinstellungen.Controls.Add(this.tlpDruckerEinstellungen);
        this.gbFaxEinstellungen.Name = "gbFaxEinstellungen";
        this.gbFaxEinstellungen.TabStop = false;
        // 
        // tlpDruckerEinstellungen
        // 
        resources.ApplyResources(this.tlpDruckerEinstellungen, "tlpDruckerEinstellungen");
        this.tlpDruckerEinstellungen.Controls.Add(this.lblDrucker1, 0, 0);
        this.tlpDruckerEinstellungen.Controls.Add(this.cmbDrucker1, 1, 0);
        this.tlpDruckerEinstellungen.Name = "tlpDruckerEinstellungen";
        // 
        // lblDrucker1
        // 
        resources.ApplyResources(this.lblDrucker1, "lblDrucker1");
        this.lblDrucker1.Name = "lblDrucker1";
        // 
        // cmbDrucker1
        // 
        resources.ApplyResources(this.cmbDrucker1, "cmbDrucker1");
        this.cmbDrucker1.FormattingEnabled = true;
        this.cmbDrucker1.Name = "cmbDrucker1";
        // 
        // gbVorlagen
        // 
        resources.ApplyResources(this.gbVorlagen, "gbVorlagen");
        this.gbVorlagen.Controls.Add(this.ctrlVorlagen);
        this.gbVorlagen.Name = "gbVorlagen";
        this.gbVorlagen.TabStop = false;
        // 
        // ctrlVorlagen
        // 
        resources.ApplyResources(this.ctrlVorlagen, "ctrlVorlagen");
        this.ctrlVorlagen.Name = "ctrlVorlagen";
        // 
        // VorlagenverwaltungVorlagensetFaxenEinstellungenControl
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "VorlagenverwaltungVorlagensetFaxenEinstellungenControl";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.gbFaxEinstellungen.ResumeLayout(false);
        this.gbFaxEinstellungen.PerformLayout();
        this.tlpDruckerEinstellungen.ResumeLayout(false);
        this.tlpDruckerEinstellungen.PerformLayout();
        this.gbVorlagen.ResumeLayout(false);
        this.gbVorlagen.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain = null!;
    private System.Windows.Forms.GroupBox gbFaxEinstellungen = null!;
    private System.Windows.Forms.TableLayoutPanel tlpDruckerEinstellungen = null!;
    private System.Windows.Forms.Label lblDrucker1 = null!;
    private System.Windows.Forms.ComboBox cmbDrucker1 = null!;
    private System.Windows.Forms.GroupBox gbVorlagen = null!;
    private VorlagenverwaltungVorlagenListControl ctrlVorlagen = null!;
}
