namespace CYLATRO.Database.Updater.Forms.Controls;

partial class UpdateModusControl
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

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
        grpBoxBackuppath = new System.Windows.Forms.GroupBox();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        txtBoxBackuppath = new System.Windows.Forms.TextBox();
        cBoxChangePath = new System.Windows.Forms.CheckBox();
        btnDurchsuchen = new System.Windows.Forms.Button();
        tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        grpBoxStart = new System.Windows.Forms.GroupBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        cBoxSimulation = new System.Windows.Forms.CheckBox();
        cBoxPerformanceoptimierung = new System.Windows.Forms.CheckBox();
        grpBoxTorsatornauswahl = new System.Windows.Forms.GroupBox();
        tlpTorsatorn = new System.Windows.Forms.TableLayoutPanel();
        rBtnAllMandants = new System.Windows.Forms.RadioButton();
        rBtnCurrentMandant = new System.Windows.Forms.RadioButton();
        errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);

        tableLayoutPanel.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        grpBoxBackuppath.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel4.SuspendLayout();
        grpBoxStart.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        grpBoxTorsatornauswahl.SuspendLayout();
        tlpTorsatorn.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
        this.SuspendLayout();
        
        // tableLayoutPanel
        tableLayoutPanel.AutoSize = true;
        tableLayoutPanel.ColumnCount = 2;
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel.Controls.Add(tableLayoutPanel3, 1, 0);
        tableLayoutPanel.Controls.Add(tableLayoutPanel4, 0, 0);
        tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel.Name = "tableLayoutPanel";
        tableLayoutPanel.RowCount = 3;
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel.Size = new System.Drawing.Size(904, 177);
        tableLayoutPanel.TabIndex = 0;
        
        // tableLayoutPanel3
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.ColumnCount = 2;
        tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel3.Controls.Add(grpBoxBackuppath, 0, 0);
        tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel3.Location = new System.Drawing.Point(270, 3);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 2;
        tableLayoutPanel.SetRowSpan(tableLayoutPanel3, 3);
        tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel3.Size = new System.Drawing.Size(631, 171);
        tableLayoutPanel3.TabIndex = 9;
        
        // grpBoxBackuppath
        grpBoxBackuppath.AutoSize = true;
        tableLayoutPanel3.SetColumnSpan(grpBoxBackuppath, 2);
        grpBoxBackuppath.Controls.Add(tableLayoutPanel2);
        grpBoxBackuppath.Dock = System.Windows.Forms.DockStyle.Fill;
        grpBoxBackuppath.Location = new System.Drawing.Point(3, 3);
        grpBoxBackuppath.Name = "grpBoxBackuppath";
        grpBoxBackuppath.Size = new System.Drawing.Size(625, 71);
        grpBoxBackuppath.TabIndex = 8;
        grpBoxBackuppath.TabStop = false;
        grpBoxBackuppath.Text = "Backup-Pfad (nur bei lokalem SQL-Server änderbar)";
        
        // tableLayoutPanel2
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.ColumnCount = 2;
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel2.Controls.Add(txtBoxBackuppath, 0, 1);
        tableLayoutPanel2.Controls.Add(cBoxChangePath, 0, 0);
        tableLayoutPanel2.Controls.Add(btnDurchsuchen, 1, 1);
        tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 2;
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanel2.Size = new System.Drawing.Size(619, 52);
        tableLayoutPanel2.TabIndex = 0;
        
        // txtBoxBackuppath
        txtBoxBackuppath.Dock = System.Windows.Forms.DockStyle.Fill;
        txtBoxBackuppath.Location = new System.Drawing.Point(3, 26);
        txtBoxBackuppath.Name = "txtBoxBackuppath";
        txtBoxBackuppath.Size = new System.Drawing.Size(517, 20);
        txtBoxBackuppath.TabIndex = 0;
        
        // cBoxChangePath
        cBoxChangePath.AutoSize = true;
        cBoxChangePath.Location = new System.Drawing.Point(3, 3);
        cBoxChangePath.Name = "cBoxChangePath";
        cBoxChangePath.Size = new System.Drawing.Size(211, 17);
        cBoxChangePath.TabIndex = 1;
        cBoxChangePath.Text = "Speicherort für Backup-Dateien ändern";
        cBoxChangePath.UseVisualStyleBackColor = true;
        cBoxChangePath.CheckedChanged += cBoxChangePath_CheckedChanged;
        
        // btnDurchsuchen
        btnDurchsuchen.AutoSize = true;
        btnDurchsuchen.Location = new System.Drawing.Point(526, 26);
        btnDurchsuchen.Name = "btnDurchsuchen";
        btnDurchsuchen.Size = new System.Drawing.Size(90, 23);
        btnDurchsuchen.TabIndex = 2;
        btnDurchsuchen.Text = "Durchsuchen...";
        btnDurchsuchen.UseVisualStyleBackColor = true;
        
        // tableLayoutPanel4
        tableLayoutPanel4.AutoSize = true;
        tableLayoutPanel4.ColumnCount = 1;
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel4.Controls.Add(grpBoxStart, 0, 1);
        tableLayoutPanel4.Controls.Add(grpBoxTorsatornauswahl, 0, 0);
        tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 2;
        tableLayoutPanel.SetRowSpan(tableLayoutPanel4, 2);
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.Size = new System.Drawing.Size(261, 142);
        tableLayoutPanel4.TabIndex = 12;
        
        // grpBoxStart
        grpBoxStart.AutoSize = true;
        grpBoxStart.Controls.Add(tableLayoutPanel1);
        grpBoxStart.Dock = System.Windows.Forms.DockStyle.Fill;
        grpBoxStart.Location = new System.Drawing.Point(3, 74);
        grpBoxStart.Name = "grpBoxStart";
        grpBoxStart.Size = new System.Drawing.Size(255, 65);
        grpBoxStart.TabIndex = 12;
        grpBoxStart.TabStop = false;
        grpBoxStart.Text = "Zusatzoptionen";
        
        // tableLayoutPanel1
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(cBoxSimulation, 0, 1);
        tableLayoutPanel1.Controls.Add(cBoxPerformanceoptimierung, 0, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanel1.Size = new System.Drawing.Size(249, 46);
        tableLayoutPanel1.TabIndex = 0;
        
        // cBoxSimulation
        cBoxSimulation.AutoSize = true;
        tableLayoutPanel1.SetColumnSpan(cBoxSimulation, 2);
        cBoxSimulation.Dock = System.Windows.Forms.DockStyle.Fill;
        cBoxSimulation.Location = new System.Drawing.Point(3, 26);
        cBoxSimulation.Name = "cBoxSimulation";
        cBoxSimulation.Size = new System.Drawing.Size(243, 17);
        cBoxSimulation.TabIndex = 9;
        cBoxSimulation.Text = "Vor dem Update Simulation ausführen";
        cBoxSimulation.UseVisualStyleBackColor = true;
        cBoxSimulation.Visible = false;
        
        // cBoxPerformanceoptimierung
        cBoxPerformanceoptimierung.AutoSize = true;
        cBoxPerformanceoptimierung.Checked = true;
        cBoxPerformanceoptimierung.CheckState = System.Windows.Forms.CheckState.Checked;
        tableLayoutPanel1.SetColumnSpan(cBoxPerformanceoptimierung, 2);
        cBoxPerformanceoptimierung.Dock = System.Windows.Forms.DockStyle.Fill;
        cBoxPerformanceoptimierung.Location = new System.Drawing.Point(3, 3);
        cBoxPerformanceoptimierung.Name = "cBoxPerformanceoptimierung";
        cBoxPerformanceoptimierung.Size = new System.Drawing.Size(243, 17);
        cBoxPerformanceoptimierung.TabIndex = 5;
        cBoxPerformanceoptimierung.Text = "Performance-Optimierung";
        cBoxPerformanceoptimierung.UseVisualStyleBackColor = true;
        
        // grpBoxTorsatornauswahl
        grpBoxTorsatornauswahl.AutoSize = true;
        grpBoxTorsatornauswahl.Controls.Add(tlpTorsatorn);
        grpBoxTorsatornauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
        grpBoxTorsatornauswahl.Location = new System.Drawing.Point(3, 3);
        grpBoxTorsatornauswahl.Name = "grpBoxTorsatornauswahl";
        grpBoxTorsatornauswahl.Size = new System.Drawing.Size(255, 65);
        grpBoxTorsatornauswahl.TabIndex = 11;
        grpBoxTorsatornauswahl.TabStop = false;
        grpBoxTorsatornauswahl.Text = "Mandaten";
        
        // tlpTorsatorn
        tlpTorsatorn.AutoSize = true;
        tlpTorsatorn.ColumnCount = 1;
        tlpTorsatorn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpTorsatorn.Controls.Add(rBtnAllMandants, 0, 1);
        tlpTorsatorn.Controls.Add(rBtnCurrentMandant, 0, 0);
        tlpTorsatorn.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpTorsatorn.Location = new System.Drawing.Point(3, 16);
        tlpTorsatorn.Name = "tlpTorsatorn";
        tlpTorsatorn.RowCount = 2;
        tlpTorsatorn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpTorsatorn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        tlpTorsatorn.Size = new System.Drawing.Size(249, 46);
        tlpTorsatorn.TabIndex = 0;
        
        // rBtnAllMandants
        rBtnAllMandants.AutoSize = true;
        rBtnAllMandants.Dock = System.Windows.Forms.DockStyle.Fill;
        rBtnAllMandants.Location = new System.Drawing.Point(3, 26);
        rBtnAllMandants.Name = "rBtnAllMandants";
        rBtnAllMandants.Size = new System.Drawing.Size(243, 17);
        rBtnAllMandants.TabIndex = 0;
        rBtnAllMandants.TabStop = true;
        rBtnAllMandants.Text = "Alle Torsatorn aktualisieren";
        rBtnAllMandants.UseVisualStyleBackColor = true;
        
        // rBtnCurrentMandant
        rBtnCurrentMandant.AutoSize = true;
        rBtnCurrentMandant.Checked = true;
        rBtnCurrentMandant.Dock = System.Windows.Forms.DockStyle.Fill;
        rBtnCurrentMandant.Location = new System.Drawing.Point(3, 3);
        rBtnCurrentMandant.Name = "rBtnCurrentMandant";
        rBtnCurrentMandant.Size = new System.Drawing.Size(243, 17);
        rBtnCurrentMandant.TabIndex = 1;
        rBtnCurrentMandant.TabStop = true;
        rBtnCurrentMandant.Text = "Aktuellen Torsatorn aktualisieren (DB-Name)";
        rBtnCurrentMandant.UseVisualStyleBackColor = true;
        
        // errorProvider1
        errorProvider1.ContainerControl = this;

        // UpdateModusControl
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(tableLayoutPanel);
        this.Name = "UpdateModusControl";
        this.Size = new System.Drawing.Size(904, 177);

        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        grpBoxBackuppath.ResumeLayout(false);
        grpBoxBackuppath.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutPanel4.ResumeLayout(false);
        tableLayoutPanel4.PerformLayout();
        grpBoxStart.ResumeLayout(false);
        grpBoxStart.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        grpBoxTorsatornauswahl.ResumeLayout(false);
        grpBoxTorsatornauswahl.PerformLayout();
        tlpTorsatorn.ResumeLayout(false);
        tlpTorsatorn.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.GroupBox grpBoxBackuppath;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TextBox txtBoxBackuppath;
    private System.Windows.Forms.CheckBox cBoxChangePath;
    private System.Windows.Forms.Button btnDurchsuchen;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.GroupBox grpBoxStart;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.CheckBox cBoxSimulation;
    private System.Windows.Forms.CheckBox cBoxPerformanceoptimierung;
    private System.Windows.Forms.GroupBox grpBoxTorsatornauswahl;
    private System.Windows.Forms.TableLayoutPanel tlpTorsatorn;
    private System.Windows.Forms.RadioButton rBtnAllMandants;
    private System.Windows.Forms.RadioButton rBtnCurrentMandant;
}
