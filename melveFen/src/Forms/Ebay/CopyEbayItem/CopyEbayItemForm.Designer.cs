namespace melveFen.Forms.Ebay.CopyEbayItem;

partial class CopyEbayItemForm
{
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

    #region Windows Form Designeri generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyEbayItemForm));
        this.DialogHeader = new privaNix.cylatroDialogHeader();
        this.DialogFooter = new talteNor.cylatroDialogFooterWithCheckbox();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.rbCopySpecificsFromSourceAndTarget = new System.Windows.Forms.RadioButton();
        this.rbCopyEbaySpecificsFromSourceOnly = new System.Windows.Forms.RadioButton();
        this.rbCopyEbaySpecificsFromTarget = new System.Windows.Forms.RadioButton();
        this.cbCopyAutoUpload = new System.Windows.Forms.CheckBox();
        this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // DialogHeader
        // 
        this.DialogHeader.Description = "Wählen Sie weitere Einstellungen, die in die Angebotsvorlagen der Zielartikel übernommen werden sollen.";
        this.DialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.DialogHeader.HelpText = "Dokumentation";
        this.DialogHeader.HelpUrl = null;
        this.DialogHeader.Location = new System.Drawing.Point(0, 0);
        this.DialogHeader.Margin = new System.Windows.Forms.Padding(0);
        this.DialogHeader.Name = "DialogHeader";
        this.DialogHeader.Size = new System.Drawing.Size(604, 50);
        this.DialogHeader.TabIndex = 0;
        this.DialogHeader.Text = "Einstellungen für neue Vorlage wählen";
        // 
        // DialogFooter
        // 
        this.DialogFooter.BackColor = System.Drawing.SystemColors.Control;
        this.DialogFooter.CheckBoxChecked = false;
        this.DialogFooter.CheckBoxText = "Diese Einstellungen in die Vorlagen aller Zielartikel übernehmen.";
        this.DialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.DialogFooter.Location = new System.Drawing.Point(0, 171);
        this.DialogFooter.Name = "DialogFooter";
        this.DialogFooter.Size = new System.Drawing.Size(604, 42);
        this.DialogFooter.TabIndex = 2;
        this.DialogFooter.Text = "cylatroDialogFooter1";
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 1;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.Controls.Add(this.rbCopySpecificsFromSourceAndTarget, 0, 2);
        this.tlpMain.Controls.Add(this.rbCopyEbaySpecificsFromSourceOnly, 0, 0);
        this.tlpMain.Controls.Add(this.rbCopyEbaySpecificsFromTarget, 0, 1);
        this.tlpMain.Controls.Add(this.cbCopyAutoUpload, 0, 4);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 50);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.Padding = new System.Windows.Forms.Padding(6);
        this.tlpMain.RowCount = 6;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
        this.tlpMain.Size = new System.Drawing.Size(604, 121);
        this.tlpMain.TabIndex = 1;
        // 
        // rbCopySpecificsFromSourceAndTarget
        // 
        this.rbCopySpecificsFromSourceAndTarget.AutoSize = true;
        this.rbCopySpecificsFromSourceAndTarget.Location = new System.Drawing.Point(9, 55);
        this.rbCopySpecificsFromSourceAndTarget.Name = "rbCopySpecificsFromSourceAndTarget";
        this.rbCopySpecificsFromSourceAndTarget.Size = new System.Drawing.Size(311, 17);
        this.rbCopySpecificsFromSourceAndTarget.TabIndex = 2;
        this.rbCopySpecificsFromSourceAndTarget.TabStop = true;
        this.rbCopySpecificsFromSourceAndTarget.Text = "eBay-Merkmale aus Quellvorlage und Zielartikel übernehmen";
        this.toolTipProvider.SetToolTip(this.rbCopySpecificsFromSourceAndTarget, resources.GetString("rbCopySpecificsFromSourceAndTarget.ToolTip"));
        this.rbCopySpecificsFromSourceAndTarget.UseVisualStyleBackColor = true;
        // 
        // rbCopyEbaySpecificsFromSourceOnly
        // 
        this.rbCopyEbaySpecificsFromSourceOnly.AutoSize = true;
        this.rbCopyEbaySpecificsFromSourceOnly.Location = new System.Drawing.Point(9, 9);
        this.rbCopyEbaySpecificsFromSourceOnly.Name = "rbCopyEbaySpecificsFromSourceOnly";
        this.rbCopyEbaySpecificsFromSourceOnly.Size = new System.Drawing.Size(242, 17);
        this.rbCopyEbaySpecificsFromSourceOnly.TabIndex = 0;
        this.rbCopyEbaySpecificsFromSourceOnly.TabStop = true;
        this.rbCopyEbaySpecificsFromSourceOnly.Text = "eBay-Merkmale aus Quellvorlage übernehmen";
        this.toolTipProvider.SetToolTip(this.rbCopyEbaySpecificsFromSourceOnly, "Übernimmt ausschließlich die Merkmale (= Kategorieattribute) der Quellvorlage in " +
        "die neue Angebotsvorlage.");
        this.rbCopyEbaySpecificsFromSourceOnly.UseVisualStyleBackColor = true;
        // 
        // rbCopyEbaySpecificsFromTarget
        // 
        this.rbCopyEbaySpecificsFromTarget.AutoSize = true;
        this.rbCopyEbaySpecificsFromTarget.Location = new System.Drawing.Point(9, 32);
        this.rbCopyEbaySpecificsFromTarget.Name = "rbCopyEbaySpecificsFromTarget";
        this.rbCopyEbaySpecificsFromTarget.Size = new System.Drawing.Size(228, 17);
        this.rbCopyEbaySpecificsFromTarget.TabIndex = 1;
        this.rbCopyEbaySpecificsFromTarget.TabStop = true;
        this.rbCopyEbaySpecificsFromTarget.Text = "eBay-Merkmale aus Zielartikel übernehmen";
        this.toolTipProvider.SetToolTip(this.rbCopyEbaySpecificsFromTarget, "Übernimmt ausschließlich die eBay-Merkmale des Zielartikels in die neue Angebotsv" +
        "orlage.");
        this.rbCopyEbaySpecificsFromTarget.UseVisualStyleBackColor = true;
        // 
        // cbCopyAutoUpload
        // 
        this.cbCopyAutoUpload.AutoSize = true;
        this.cbCopyAutoUpload.Location = new System.Drawing.Point(9, 98);
        this.cbCopyAutoUpload.Name = "cbCopyAutoUpload";
        this.cbCopyAutoUpload.Size = new System.Drawing.Size(456, 17);
        this.cbCopyAutoUpload.TabIndex = 3;
        this.cbCopyAutoUpload.Text = "Einstellungen im Abschnitt \"Angebot automatisch einstellen\" aus Quellvorlage überne" +
        "hmen.";
        this.cbCopyAutoUpload.UseVisualStyleBackColor = true;
        // 
        // toolTipProvider
        // 
        this.toolTipProvider.AutoPopDelay = 10000;
        this.toolTipProvider.InitialDelay = 500;
        this.toolTipProvider.ReshowDelay = 100;
        // 
        // CopyEbayItemForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(604, 213);
        this.Controls.Add(this.tlpMain);
        this.Controls.Add(this.DialogHeader);
        this.Controls.Add(this.DialogFooter);
        this.Name = "CopyEbayItemForm";
        this.Text = "Artikel: Kopierte eBay-Vorlage in Artikel einfügen";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    private privaNix.cylatroDialogHeader DialogHeader;
    private talteNor.cylatroDialogFooterWithCheckbox DialogFooter;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.CheckBox cbCopyAutoUpload;
    private System.Windows.Forms.ToolTip toolTipProvider;
    private System.Windows.Forms.RadioButton rbCopyEbaySpecificsFromSourceOnly;
    private System.Windows.Forms.RadioButton rbCopyEbaySpecificsFromTarget;
    private System.Windows.Forms.RadioButton rbCopySpecificsFromSourceAndTarget;
}
