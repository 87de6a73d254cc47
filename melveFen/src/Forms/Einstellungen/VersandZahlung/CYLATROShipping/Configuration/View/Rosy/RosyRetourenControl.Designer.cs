namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy;

partial class RosyRetourenControl
{
    private System.ComponentModel.IContainer components = null;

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
        this.tblRetoureSettings = new System.Windows.Forms.TableLayoutPanel();
        this.selectCylatroShippingReturnUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
        this.lblDocumentType = new System.Windows.Forms.Label();
        this.cbDocumentType = new System.Windows.Forms.ComboBox();
        this.tbReturnReceiverId = new System.Windows.Forms.TextBox();
        this.lblReturnReceiverId = new System.Windows.Forms.Label();
        this.lblRetourenReferenznummer = new System.Windows.Forms.Label();
        this.tbReturnReference = new System.Windows.Forms.TextBox();
        this.btnEditRetourenReferenz = new System.Windows.Forms.Button();
        this.btnEditReceiverId = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.tblRetoureSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // tblRetoureSettings
        // 
        this.tblRetoureSettings.ColumnCount = 3;
        this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
        this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tblRetoureSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        this.tblRetoureSettings.Controls.Add(this.selectCylatroShippingReturnUserAccountControl, 0, 0);
        this.tblRetoureSettings.Controls.Add(this.lblReturnReceiverId, 0, 1);
        this.tblRetoureSettings.Controls.Add(this.tbReturnReceiverId, 1, 1);
        this.tblRetoureSettings.Controls.Add(this.btnEditReceiverId, 2, 1);
        this.tblRetoureSettings.Controls.Add(this.lblDocumentType, 0, 2);
        this.tblRetoureSettings.Controls.Add(this.cbDocumentType, 1, 2);
        this.tblRetoureSettings.Controls.Add(this.lblRetourenReferenznummer, 0, 3);
        this.tblRetoureSettings.Controls.Add(this.tbReturnReference, 1, 3);
        this.tblRetoureSettings.Controls.Add(this.btnEditRetourenReferenz, 2, 3);
        this.tblRetoureSettings.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblRetoureSettings.Name = "tblRetoureSettings";
        this.tblRetoureSettings.RowCount = 5;
        this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblRetoureSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblRetoureSettings.TabIndex = 0;
        // 
        // selectCylatroShippingReturnUserAccountControl
        // 
        this.tblRetoureSettings.SetColumnSpan(this.selectCylatroShippingReturnUserAccountControl, 3);
        this.selectCylatroShippingReturnUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.selectCylatroShippingReturnUserAccountControl.Name = "selectCylatroShippingReturnUserAccountControl";
        this.selectCylatroShippingReturnUserAccountControl.TabIndex = 2;
        // 
        // lblReturnReceiverId
        // 
        this.lblReturnReceiverId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblReturnReceiverId.Name = "lblReturnReceiverId";
        this.lblReturnReceiverId.Text = "Receiver-ID/Empfänger:";
        this.lblReturnReceiverId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblReturnReceiverId.TabIndex = 3;
        // 
        // tbReturnReceiverId
        // 
        this.tbReturnReceiverId.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReturnReceiverId.Name = "tbReturnReceiverId";
        this.tbReturnReceiverId.TabIndex = 4;
        // 
        // btnEditReceiverId
        // 
        this.btnEditReceiverId.Name = "btnEditReceiverId";
        this.btnEditReceiverId.Size = new System.Drawing.Size(30, 22);
        this.btnEditReceiverId.Text = "...";
        this.btnEditReceiverId.UseVisualStyleBackColor = true;
        this.btnEditReceiverId.TabIndex = 5;
        this.btnEditReceiverId.Click += new System.EventHandler(this.btnEditRetourenReceiverId_Click);
        // 
        // lblDocumentType
        // 
        this.lblDocumentType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblDocumentType.Name = "lblDocumentType";
        this.lblDocumentType.Text = "Etikettentyp:";
        this.lblDocumentType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblDocumentType.TabIndex = 6;
        // 
        // cbDocumentType
        // 
        this.tblRetoureSettings.SetColumnSpan(this.cbDocumentType, 2);
        this.cbDocumentType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbDocumentType.Name = "cbDocumentType";
        this.cbDocumentType.TabIndex = 7;
        this.cbDocumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbDocumentType.FormattingEnabled = true;
        this.cbDocumentType.Margin = new System.Windows.Forms.Padding(2);
        // 
        // lblRetourenReferenznummer
        // 
        this.lblRetourenReferenznummer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblRetourenReferenznummer.Name = "lblRetourenReferenznummer";
        this.lblRetourenReferenznummer.Text = "Referenz:";
        this.lblRetourenReferenznummer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblRetourenReferenznummer.TabIndex = 8;
        // 
        // tbReturnReference
        // 
        this.tbReturnReference.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbReturnReference.Name = "tbReturnReference";
        this.tbReturnReference.TabIndex = 9;
        // 
        // btnEditRetourenReferenz
        // 
        this.btnEditRetourenReferenz.Name = "btnEditRetourenReferenz";
        this.btnEditRetourenReferenz.Size = new System.Drawing.Size(30, 22);
        this.btnEditRetourenReferenz.Text = "...";
        this.btnEditRetourenReferenz.UseVisualStyleBackColor = true;
        this.btnEditRetourenReferenz.TabIndex = 10;
        this.btnEditRetourenReferenz.Click += new System.EventHandler(this.btnEditRetourenReferenz_Click);
        // 
        // RosyRetourenControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tblRetoureSettings);
        this.Name = "RosyRetourenControl";
        this.Dock = System.Windows.Forms.DockStyle.Fill;
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.tblRetoureSettings.ResumeLayout(false);
        this.tblRetoureSettings.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tblRetoureSettings;
    private melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl;
    private System.Windows.Forms.Label lblDocumentType;
    private System.Windows.Forms.ComboBox cbDocumentType;
    private System.Windows.Forms.TextBox tbReturnReceiverId;
    private System.Windows.Forms.Label lblReturnReceiverId;
    private System.Windows.Forms.Label lblRetourenReferenznummer;
    private System.Windows.Forms.TextBox tbReturnReference;
    private System.Windows.Forms.Button btnEditRetourenReferenz;
    private System.Windows.Forms.Button btnEditReceiverId;
}
