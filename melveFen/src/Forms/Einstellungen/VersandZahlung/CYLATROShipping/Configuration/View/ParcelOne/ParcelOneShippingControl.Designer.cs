namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne {
    partial class ParcelOneShippingControl {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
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
        private void InitializeComponent() {
            tcParcelOne = new System.Windows.Forms.TabControl();
            tpGeneral = new System.Windows.Forms.TabPage();
            _parcelOneGeneralControl = new ParcelOneGeneralControl();
            tpDeliveryOptions = new System.Windows.Forms.TabPage();
            _deliveryOptionsControl = new ParcelOneDeliveryOptionsControl();
            tcParcelOne.SuspendLayout();
            tpGeneral.SuspendLayout();
            tpDeliveryOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tcParcelOne
            // 
            tcParcelOne.Controls.Add(tpGeneral);
            tcParcelOne.Controls.Add(tpDeliveryOptions);
            tcParcelOne.Dock = System.Windows.Forms.DockStyle.Fill;
            tcParcelOne.Location = new System.Drawing.Point(0, 0);
            tcParcelOne.Name = "tcParcelOne";
            tcParcelOne.SelectedIndex = 0;
            tcParcelOne.Size = new System.Drawing.Size(1172, 547);
            tcParcelOne.TabIndex = 0;
            // 
            // tpGeneral
            // 
            tpGeneral.Controls.Add(_parcelOneGeneralControl);
            tpGeneral.Location = new System.Drawing.Point(4, 22);
            tpGeneral.Name = "tpGeneral";
            tpGeneral.Size = new System.Drawing.Size(1164, 521);
            tpGeneral.TabIndex = 0;
            tpGeneral.Text = "Allgemein";
            tpGeneral.UseVisualStyleBackColor = true;
            // 
            // _parcelOneGeneralControl
            // 
            _parcelOneGeneralControl.BackColor = System.Drawing.SystemColors.Control;
            _parcelOneGeneralControl.DimensionHeight = new decimal(new int[] { 0, 0, 0, 0 });
            _parcelOneGeneralControl.DimensionLength = new decimal(new int[] { 0, 0, 0, 0 });
            _parcelOneGeneralControl.DimensionWidth = new decimal(new int[] { 0, 0, 0, 0 });
            _parcelOneGeneralControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _parcelOneGeneralControl.Location = new System.Drawing.Point(0, 0);
            _parcelOneGeneralControl.Margin = new System.Windows.Forms.Padding(4);
            _parcelOneGeneralControl.Name = "_parcelOneGeneralControl";
            _parcelOneGeneralControl.Reference = "";
            _parcelOneGeneralControl.Reference2 = "";
            _parcelOneGeneralControl.Size = new System.Drawing.Size(1164, 521);
            _parcelOneGeneralControl.TabIndex = 0;
            // 
            // tpDeliveryOptions
            // 
            tpDeliveryOptions.Controls.Add(_deliveryOptionsControl);
            tpDeliveryOptions.Location = new System.Drawing.Point(4, 22);
            tpDeliveryOptions.Name = "tpDeliveryOptions";
            tpDeliveryOptions.Size = new System.Drawing.Size(1164, 521);
            tpDeliveryOptions.TabIndex = 1;
            tpDeliveryOptions.Text = "Versandoptionen";
            tpDeliveryOptions.UseVisualStyleBackColor = true;
            // 
            // _deliveryOptionsControl
            // 
            _deliveryOptionsControl.BackColor = System.Drawing.SystemColors.Control;
            _deliveryOptionsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _deliveryOptionsControl.Location = new System.Drawing.Point(0, 0);
            _deliveryOptionsControl.Margin = new System.Windows.Forms.Padding(4);
            _deliveryOptionsControl.Name = "_deliveryOptionsControl";
            _deliveryOptionsControl.Size = new System.Drawing.Size(1164, 521);
            _deliveryOptionsControl.TabIndex = 0;
            // 
            // ParcelOneShippingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tcParcelOne);
            MinimumSize = new System.Drawing.Size(668, 500);
            Name = "ParcelOneShippingControl";
            Size = new System.Drawing.Size(1172, 547);
            tcParcelOne.ResumeLayout(false);
            tpGeneral.ResumeLayout(false);
            tpDeliveryOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl tcParcelOne;
        private System.Windows.Forms.TabPage tpGeneral;
        private System.Windows.Forms.TabPage tpDeliveryOptions;
        private ParcelOneDeliveryOptionsControl _deliveryOptionsControl;
        private ParcelOneGeneralControl _parcelOneGeneralControl;

    }
}
