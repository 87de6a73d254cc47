namespace melveFen.Ausgabe.Vorlagenverwaltung.Speichern.Forms;

internal sealed partial class VorlagenverwaltungVorlageSpeichernForm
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
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VorlagenverwaltungVorlageSpeichernForm));
        this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
        this.ctrlFooter = new privaNix.cylatroDialogFooter();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.lblDateiformat = new System.Windows.Forms.Label();
        this.lblDateiname = new System.Windows.Forms.Label();
        this.lblAktion = new System.Windows.Forms.Label();
        this.cmbAktion = new System.Windows.Forms.ComboBox();
        this.cmbDateiformat = new System.Windows.Forms.ComboBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.btnBearbeiten = new System.Windows.Forms.Button();
        this.ctrlTemplateEdit = new melveFen.Forms.Templates.SelectFileTemplateControl();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // cylatroDialogHeader1
        // 
        this.cylatroDialogHeader1.Description = "Hier können Sie eine Vorlage für den Vorgang \"Speichern\" bearbeiten";
        this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
        this.cylatroDialogHeader1.HelpText = "Dokumentation";
        this.cylatroDialogHeader1.HelpUrl = null;
        this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
        this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
        this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
        this.cylatroDialogHeader1.Size = new System.Drawing.Size(501, 50);
        this.cylatroDialogHeader1.TabIndex = 0;
        this.cylatroDialogHeader1.Text = "Vorlage (Speichern) bearbeiten";
        // 
        // ctrlFooter
        // 
        this.ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
        this.ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.ctrlFooter.Location = new System.Drawing.Point(0, 202);
        this.ctrlFooter.Name = "ctrlFooter";
        this.ctrlFooter.Size = new System.Drawing.Size(501, 42);
        this.ctrlFooter.TabIndex = 1;
        this.ctrlFooter.Text = "cylatroDialogFooter1";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.lblDateiformat, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblDateiname, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblAktion, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.cmbAktion, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.cmbDateiformat, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.ctrlTemplateEdit, 1, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(501, 152);
        this.tableLayoutPanel1.TabIndex = 2;
        // 
        // lblDateiformat
        // 
        this.lblDateiformat.AutoSize = true;
        this.lblDateiformat.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDateiformat.Location = new System.Drawing.Point(3, 0);
        this.lblDateiformat.Name = "lblDateiformat";
        this.lblDateiformat.Size = new System.Drawing.Size(148, 27);
        this.lblDateiformat.TabIndex = 0;
        this.lblDateiformat.Text = "Datei&format:";
        this.lblDateiformat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblDateiname
        // 
        this.lblDateiname.AutoSize = true;
        this.lblDateiname.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDateiname.Location = new System.Drawing.Point(3, 27);
        this.lblDateiname.Name = "lblDateiname";
        this.lblDateiname.Size = new System.Drawing.Size(148, 29);
        this.lblDateiname.TabIndex = 1;
        this.lblDateiname.Text = "&Template für Dateinamen:";
        this.lblDateiname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblAktion
        // 
        this.lblAktion.AutoSize = true;
        this.lblAktion.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblAktion.Location = new System.Drawing.Point(3, 56);
        this.lblAktion.Name = "lblAktion";
        this.lblAktion.Size = new System.Drawing.Size(148, 27);
        this.lblAktion.TabIndex = 2;
        this.lblAktion.Text = "&Aktion bei vorhandener Datei:";
        this.lblAktion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cmbAktion
        // 
        this.cmbAktion.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbAktion.FormattingEnabled = true;
        this.cmbAktion.Location = new System.Drawing.Point(157, 59);
        this.cmbAktion.Name = "cmbAktion";
        this.cmbAktion.Size = new System.Drawing.Size(341, 21);
        this.cmbAktion.TabIndex = 5;
        // 
        // cmbDateiformat
        // 
        this.cmbDateiformat.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbDateiformat.FormattingEnabled = true;
        this.cmbDateiformat.Location = new System.Drawing.Point(157, 3);
        this.cmbDateiformat.Name = "cmbDateiformat";
        this.cmbDateiformat.Size = new System.Drawing.Size(341, 21);
        this.cmbDateiformat.TabIndex = 6;
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.ColumnCount = 3;
        this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel2.Controls.Add(this.btnBearbeiten, 1, 0);
        this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 95);
        this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(501, 29);
        this.tableLayoutPanel2.TabIndex = 7;
        // 
        // btnBearbeiten
        // 
        this.btnBearbeiten.AutoSize = true;
        this.btnBearbeiten.Location = new System.Drawing.Point(197, 3);
        this.btnBearbeiten.Name = "btnBearbeiten";
        this.btnBearbeiten.Size = new System.Drawing.Size(106, 23);
        this.btnBearbeiten.TabIndex = 0;
        this.btnBearbeiten.Text = "Vorlage &bearbeiten";
        this.btnBearbeiten.UseVisualStyleBackColor = true;
        // 
        // ctrlTemplateEdit
        // 
        this.ctrlTemplateEdit.AutoSize = true;
        this.ctrlTemplateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ctrlTemplateEdit.FileName = string.Empty;
        this.ctrlTemplateEdit.InitialDirectory = "C:\\Users\\mmuster\\Desktop";
        this.ctrlTemplateEdit.Location = new System.Drawing.Point(157, 30);
        this.ctrlTemplateEdit.Name = "ctrlTemplateEdit";
        this.ctrlTemplateEdit.RenderData = null;
        this.ctrlTemplateEdit.Size = new System.Drawing.Size(341, 23);
        this.ctrlTemplateEdit.TabIndex = 8;
        this.ctrlTemplateEdit.Title = string.Empty;
        // 
        // VorlagenverwaltungVorlageSpeichernForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(501, 244);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.ctrlFooter);
        this.Controls.Add(this.cylatroDialogHeader1);
        this.Name = "VorlagenverwaltungVorlageSpeichernForm";
        this.Text = "Vorlage bearbeiten";
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private privaNix.cylatroDialogHeader cylatroDialogHeader1;
    private privaNix.cylatroDialogFooter ctrlFooter;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblDateiformat;
    private System.Windows.Forms.Label lblDateiname;
    private System.Windows.Forms.Label lblAktion;
    private System.Windows.Forms.ComboBox cmbAktion;
    private System.Windows.Forms.ComboBox cmbDateiformat;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.Button btnBearbeiten;
    private melveFen.Forms.Templates.SelectFileTemplateControl ctrlTemplateEdit;
}
