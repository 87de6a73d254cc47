namespace melveFen.Forms.Einstellungen.Waage.Controls
{
    partial class SendCommand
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            components = new System.ComponentModel.Container();
            tlpSendCommand = new System.Windows.Forms.TableLayoutPanel();
            rbNichts = new System.Windows.Forms.RadioButton();
            rbCR = new System.Windows.Forms.RadioButton();
            rbLF = new System.Windows.Forms.RadioButton();
            rbCRLF = new System.Windows.Forms.RadioButton();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            tlpSendCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // tlpSendCommand
            // 
            tlpSendCommand.AutoSize = true;
            tlpSendCommand.ColumnCount = 3;
            tlpSendCommand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpSendCommand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSendCommand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlpSendCommand.Controls.Add(rbNichts, 1, 1);
            tlpSendCommand.Controls.Add(rbCR, 1, 2);
            tlpSendCommand.Controls.Add(rbLF, 1, 3);
            tlpSendCommand.Controls.Add(rbCRLF, 1, 4);
            tlpSendCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpSendCommand.Location = new System.Drawing.Point(0, 0);
            tlpSendCommand.Name = "tlpSendCommand";
            tlpSendCommand.RowCount = 6;
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tlpSendCommand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tlpSendCommand.Size = new System.Drawing.Size(317, 186);
            tlpSendCommand.TabIndex = 0;
            // 
            // rbNichts
            // 
            rbNichts.AutoSize = true;
            rbNichts.Checked = true;
            rbNichts.Dock = System.Windows.Forms.DockStyle.Fill;
            rbNichts.Location = new System.Drawing.Point(90, 13);
            rbNichts.Name = "rbNichts";
            rbNichts.Size = new System.Drawing.Size(136, 35);
            rbNichts.TabIndex = 1;
            rbNichts.TabStop = true;
            rbNichts.Text = "Nichts anhängen";
            rbNichts.UseVisualStyleBackColor = true;
            // 
            // rbCR
            // 
            rbCR.AutoSize = true;
            rbCR.Dock = System.Windows.Forms.DockStyle.Fill;
            rbCR.Location = new System.Drawing.Point(90, 54);
            rbCR.Name = "rbCR";
            rbCR.Size = new System.Drawing.Size(136, 35);
            rbCR.TabIndex = 2;
            rbCR.Text = "CR anhängen";
            rbCR.UseVisualStyleBackColor = true;
            // 
            // rbLF
            // 
            rbLF.AutoSize = true;
            rbLF.Dock = System.Windows.Forms.DockStyle.Fill;
            rbLF.Location = new System.Drawing.Point(90, 95);
            rbLF.Name = "rbLF";
            rbLF.Size = new System.Drawing.Size(136, 35);
            rbLF.TabIndex = 3;
            rbLF.Text = "LF anhängen";
            rbLF.UseVisualStyleBackColor = true;
            // 
            // rbCRLF
            // 
            rbCRLF.AutoSize = true;
            rbCRLF.Dock = System.Windows.Forms.DockStyle.Fill;
            rbCRLF.Location = new System.Drawing.Point(90, 136);
            rbCRLF.Name = "rbCRLF";
            rbCRLF.Size = new System.Drawing.Size(136, 35);
            rbCRLF.TabIndex = 4;
            rbCRLF.Text = "CR LF anhängen";
            rbCRLF.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // SendCommand
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tlpSendCommand);
            Name = "SendCommand";
            Size = new System.Drawing.Size(317, 186);
            tlpSendCommand.ResumeLayout(false);
            tlpSendCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpSendCommand;
        private System.Windows.Forms.RadioButton rbNichts;
        private System.Windows.Forms.RadioButton rbCR;
        private System.Windows.Forms.RadioButton rbLF;
        private System.Windows.Forms.RadioButton rbCRLF;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
