namespace melveFen.Forms.Versand
{
    partial class LieferscheinverwaltungDruckVorlage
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
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDruckvorlage = new talteNor.cylatroComboBoxAmazon();
            this.cylatroButtonExt1 = new System.Windows.Forms.Button();
            this.cylatroButtonExt2 = new System.Windows.Forms.Button();
            this.lblAbEtikett = new privaNix.cylatroLabel();
            this.nudAbEtikett = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudAbEtikett)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 12, 64 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 74, 13 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Druckvorlage:";
            // 
            // cmbDruckvorlage
            // 
            this.cmbDruckvorlage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDruckvorlage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDruckvorlage.Filter = null;
            this.cmbDruckvorlage.FormattingEnabled = true;
            this.cmbDruckvorlage.ItemHeight = 17;
            this.cmbDruckvorlage.Location = new System.Drawing.Point( 92, 61 );
            this.cmbDruckvorlage.Name = "cmbDruckvorlage";
            this.cmbDruckvorlage.Size = new System.Drawing.Size( 287, 23 );
            this.cmbDruckvorlage.TabIndex = 2;
            this.cmbDruckvorlage.SelectedIndexChanged += new System.EventHandler( this.cmbDruckvorlage_SelectedIndexChanged );
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie eine Druckvorlage für den Lieferschein wählen";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point( 0, 0 );
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding( 0 );
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size( 391, 50 );
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Druckvorlage für Lieferschein wählen";
            this.cylatroDialogHeader1.TextImage = melveFen.Properties.Resources.Wawi_Lieferschein;
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroButtonExt1
            // 
            this.cylatroButtonExt1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButtonExt1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.cylatroButtonExt1.Location = new System.Drawing.Point( 289, 90 );
            this.cylatroButtonExt1.Name = "cylatroButtonExt1";
            this.cylatroButtonExt1.Size = new System.Drawing.Size( 90, 23 );
            this.cylatroButtonExt1.TabIndex = 3;
            this.cylatroButtonExt1.Text = "Schließen";
            this.cylatroButtonExt1.UseVisualStyleBackColor = true;
            this.cylatroButtonExt1.Click += new System.EventHandler( this.cylatroButtonExt1_Click );
            // 
            // cylatroButtonExt2
            // 
            this.cylatroButtonExt2.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroButtonExt2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cylatroButtonExt2.Location = new System.Drawing.Point( 193, 90 );
            this.cylatroButtonExt2.Name = "cylatroButtonExt2";
            this.cylatroButtonExt2.Size = new System.Drawing.Size( 90, 23 );
            this.cylatroButtonExt2.TabIndex = 3;
            this.cylatroButtonExt2.Text = "&Drucken";
            this.cylatroButtonExt2.UseVisualStyleBackColor = true;
            this.cylatroButtonExt2.Click += new System.EventHandler( this.cylatroButtonExt2_Click );
            // 
            // lblAbEtikett
            // 
            this.lblAbEtikett.AutoSize = true;
            this.lblAbEtikett.BorderColor = System.Drawing.Color.Transparent;
            this.lblAbEtikett.BorderWidth = 0;
            this.lblAbEtikett.FromColor = System.Drawing.Color.Transparent;
            this.lblAbEtikett.Location = new System.Drawing.Point( 12, 95 );
            this.lblAbEtikett.Name = "lblAbEtikett";
            this.lblAbEtikett.OrangeBox = false;
            this.lblAbEtikett.Size = new System.Drawing.Size( 56, 13 );
            this.lblAbEtikett.TabIndex = 4;
            this.lblAbEtikett.Text = "Ab Etikett:";
            this.lblAbEtikett.ToColor = System.Drawing.Color.Transparent;
            // 
            // nudAbEtikett
            // 
            this.nudAbEtikett.Location = new System.Drawing.Point( 93, 93 );
            this.nudAbEtikett.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nudAbEtikett.Name = "nudAbEtikett";
            this.nudAbEtikett.Size = new System.Drawing.Size( 68, 20 );
            this.nudAbEtikett.TabIndex = 5;
            this.nudAbEtikett.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            // 
            // LieferscheinverwaltungDruckVorlage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 391, 120 );
            this.Controls.Add( this.nudAbEtikett );
            this.Controls.Add( this.lblAbEtikett );
            this.Controls.Add( this.cylatroButtonExt2 );
            this.Controls.Add( this.cylatroButtonExt1 );
            this.Controls.Add( this.cmbDruckvorlage );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.cylatroDialogHeader1 );
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 407, 158 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 407, 158 );
            this.Name = "LieferscheinverwaltungDruckVorlage";
            this.Text = "Druckvorlage auswählen";
            ((System.ComponentModel.ISupportInitialize)(this.nudAbEtikett)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private System.Windows.Forms.Label label1;
        private talteNor.cylatroComboBoxAmazon cmbDruckvorlage;
        private System.Windows.Forms.Button cylatroButtonExt1;
        private System.Windows.Forms.Button cylatroButtonExt2;
        private privaNix.cylatroLabel lblAbEtikett;
        private System.Windows.Forms.NumericUpDown nudAbEtikett;
    }
}
