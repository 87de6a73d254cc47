namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

partial class UmsatzdetailsForm
{
    private System.ComponentModel.IContainer components = null;
    private privaNix.cylatroDialogHeader cylatroDialogHeader1;
    private privaNix.cylatroDialogFooter cylatroDialogFooter1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private UmsatzdetailsUmsatzControl zahlungsuebersichtDetailsControl1;
    private System.Windows.Forms.GroupBox groupBox1;
    private UmsatzdetailsZuordnungControl zahlungsuebersichtDetailsZuordnungenControl1;
    private melveFen.Forms.Zahlungsabgleich.Common.StatusControl zahlungsuebersichtDetailsStatusControl1;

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
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(UmsatzdetailsForm));
        this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
        this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.zahlungsuebersichtDetailsControl1 = new UmsatzdetailsUmsatzControl();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.zahlungsuebersichtDetailsZuordnungenControl1 = new UmsatzdetailsZuordnungControl();
        this.zahlungsuebersichtDetailsStatusControl1 = new melveFen.Forms.Zahlungsabgleich.Common.StatusControl();
        this.tableLayoutPanel1.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // cylatroDialogHeader1
        // 
        this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
        this.cylatroDialogHeader1.Description = string.Empty;
        resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
        this.cylatroDialogHeader1.HelpText = "Dokumentation";
        this.cylatroDialogHeader1.HelpUrl = string.Empty;
        this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        // 
        // cylatroDialogFooter1
        // 
        this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
        this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this.zahlungsuebersichtDetailsControl1, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.zahlungsuebersichtDetailsStatusControl1, 0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // zahlungsuebersichtDetailsControl1
        // 
        resources.ApplyResources(this.zahlungsuebersichtDetailsControl1, "zahlungsuebersichtDetailsControl1");
        this.zahlungsuebersichtDetailsControl1.Name = "zahlungsuebersichtDetailsControl1";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.zahlungsuebersichtDetailsZuordnungenControl1);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // zahlungsuebersichtDetailsZuordnungenControl1
        // 
        this.zahlungsuebersichtDetailsZuordnungenControl1.DataSource = null;
        resources.ApplyResources(this.zahlungsuebersichtDetailsZuordnungenControl1, "zahlungsuebersichtDetailsZuordnungenControl1");
        this.zahlungsuebersichtDetailsZuordnungenControl1.Name = "zahlungsuebersichtDetailsZuordnungenControl1";
        // 
        // zahlungsuebersichtDetailsStatusControl1
        // 
        resources.ApplyResources(this.zahlungsuebersichtDetailsStatusControl1, "zahlungsuebersichtDetailsStatusControl1");
        this.zahlungsuebersichtDetailsStatusControl1.Name = "zahlungsuebersichtDetailsStatusControl1";
        this.zahlungsuebersichtDetailsStatusControl1.Severity = privaNix.StatusSeverity.Warning;
        // 
        // UmsatzdetailsForm
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.cylatroDialogFooter1);
        this.Controls.Add(this.cylatroDialogHeader1);
        this.Name = "UmsatzdetailsForm";
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
