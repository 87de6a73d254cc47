namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

partial class VorlagenverwaltungVorlagensetMailenEinstellungenControl
{
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer? components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(VorlagenverwaltungVorlagensetMailenEinstellungenControl));
        tlpMain = new System.Windows.Forms.TableLayoutPanel();
        gbVorlagen = new System.Windows.Forms.GroupBox();
        ctrlVorlagen = new VorlagenverwaltungVorlagenListControl();
        tlpMain.SuspendLayout();
        gbVorlagen.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(tlpMain, "tlpMain");
        tlpMain.Controls.Add(gbVorlagen, 0, 1);
        tlpMain.Name = "tlpMain";
        // 
        // gbVorlagen
        // 
        gbVorlagen.Controls.Add(ctrlVorlagen);
        resources.ApplyResources(gbVorlagen, "gbVorlagen");
        gbVorlagen.Name = "gbVorlagen";
        gbVorlagen.TabStop = false;
        // 
        // ctrlVorlagen
        // 
        resources.ApplyResources(ctrlVorlagen, "ctrlVorlagen");
        ctrlVorlagen.Name = "ctrlVorlagen";
        // 
        // VorlagenverwaltungVorlagensetMailenEinstellungenControl
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "VorlagenverwaltungVorlagensetMailenEinstellungenControl";
        tlpMain.ResumeLayout(false);
        gbVorlagen.ResumeLayout(false);
        gbVorlagen.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.GroupBox gbVorlagen;
    private VorlagenverwaltungVorlagenListControl ctrlVorlagen;
}
