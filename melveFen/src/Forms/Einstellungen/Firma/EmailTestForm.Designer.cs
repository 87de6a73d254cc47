namespace melveFen.Forms.Einstellungen.Firma
{
    partial class EmailTestForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailTestForm));
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader = new privaNix.cylatroDialogHeader();
            this.tlpMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbHinweise = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gbEmpfaenger = new System.Windows.Forms.GroupBox();
            this.tlpEmpfaenger = new System.Windows.Forms.TableLayoutPanel();
            this.lbEmpfaenger = new System.Windows.Forms.Label();
            this.tbEmpfaenger = new System.Windows.Forms.TextBox();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.tlpStatus = new System.Windows.Forms.TableLayoutPanel();
            this.pgProgress = new privaNix.cylatroProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tlpMainLayout.SuspendLayout();
            this.gbHinweise.SuspendLayout();
            this.gbEmpfaenger.SuspendLayout();
            this.tlpEmpfaenger.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.tlpStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter
            // 
            this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter.Buttons"))));
            this.cylatroDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter.Buttons1"))));
            this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 297);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new System.Drawing.Size(592, 42);
            this.cylatroDialogFooter.TabIndex = 1;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickOk);
            // 
            // cylatroDialogHeader
            // 
            this.cylatroDialogHeader.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader.Description = "Hier können Sie eine Testmail versenden um die Einstellungen zu prüfen";
            this.cylatroDialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader.HelpImage = null;
            this.cylatroDialogHeader.HelpText = "";
            this.cylatroDialogHeader.HelpUrl = "";
            this.cylatroDialogHeader.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader.Name = "cylatroDialogHeader";
            this.cylatroDialogHeader.Size = new System.Drawing.Size(592, 50);
            this.cylatroDialogHeader.TabIndex = 0;
            this.cylatroDialogHeader.Text = "E-Mail Einstellungen testen";
            this.cylatroDialogHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader.TextImage")));
            this.cylatroDialogHeader.TextResourceName = "";
            // 
            // tlpMainLayout
            // 
            this.tlpMainLayout.ColumnCount = 1;
            this.tlpMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.Controls.Add(this.gbHinweise, 0, 0);
            this.tlpMainLayout.Controls.Add(this.gbEmpfaenger, 0, 2);
            this.tlpMainLayout.Controls.Add(this.gbStatus, 0, 3);
            this.tlpMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainLayout.Location = new System.Drawing.Point(0, 50);
            this.tlpMainLayout.Name = "tlpMainLayout";
            this.tlpMainLayout.RowCount = 4;
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMainLayout.Size = new System.Drawing.Size(592, 247);
            this.tlpMainLayout.TabIndex = 2;
            // 
            // gbHinweise
            // 
            this.gbHinweise.Controls.Add(this.textBox1);
            this.gbHinweise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHinweise.Location = new System.Drawing.Point(3, 3);
            this.gbHinweise.Name = "gbHinweise";
            this.gbHinweise.Size = new System.Drawing.Size(586, 118);
            this.gbHinweise.TabIndex = 2;
            this.gbHinweise.TabStop = false;
            this.gbHinweise.Text = "Hinweise";
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 16);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(580, 99);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // gbEmpfaenger
            // 
            this.gbEmpfaenger.AutoSize = true;
            this.gbEmpfaenger.Controls.Add(this.tlpEmpfaenger);
            this.gbEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEmpfaenger.Location = new System.Drawing.Point(3, 127);
            this.gbEmpfaenger.Name = "gbEmpfaenger";
            this.gbEmpfaenger.Size = new System.Drawing.Size(586, 45);
            this.gbEmpfaenger.TabIndex = 3;
            this.gbEmpfaenger.TabStop = false;
            this.gbEmpfaenger.Text = "Empfänger";
            // 
            // tlpEmpfaenger
            // 
            this.tlpEmpfaenger.AutoSize = true;
            this.tlpEmpfaenger.ColumnCount = 2;
            this.tlpEmpfaenger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpEmpfaenger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEmpfaenger.Controls.Add(this.lbEmpfaenger, 0, 0);
            this.tlpEmpfaenger.Controls.Add(this.tbEmpfaenger, 1, 0);
            this.tlpEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEmpfaenger.Location = new System.Drawing.Point(3, 16);
            this.tlpEmpfaenger.Name = "tlpEmpfaenger";
            this.tlpEmpfaenger.RowCount = 1;
            this.tlpEmpfaenger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpEmpfaenger.Size = new System.Drawing.Size(580, 26);
            this.tlpEmpfaenger.TabIndex = 0;
            // 
            // lbEmpfaenger
            // 
            this.lbEmpfaenger.AutoSize = true;
            this.lbEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbEmpfaenger.Location = new System.Drawing.Point(3, 0);
            this.lbEmpfaenger.Name = "lbEmpfaenger";
            this.lbEmpfaenger.Size = new System.Drawing.Size(61, 26);
            this.lbEmpfaenger.TabIndex = 0;
            this.lbEmpfaenger.Text = "Empfänger:";
            this.lbEmpfaenger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbEmpfaenger
            // 
            this.tbEmpfaenger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider.SetIconPadding(this.tbEmpfaenger, -20);
            this.tbEmpfaenger.Location = new System.Drawing.Point(70, 3);
            this.tbEmpfaenger.Name = "tbEmpfaenger";
            this.tbEmpfaenger.Size = new System.Drawing.Size(507, 20);
            this.tbEmpfaenger.TabIndex = 1;
            this.tbEmpfaenger.Validating += new System.ComponentModel.CancelEventHandler(this.tbEmpfaenger_Validating);
            // 
            // gbStatus
            // 
            this.gbStatus.AutoSize = true;
            this.gbStatus.Controls.Add(this.tlpStatus);
            this.gbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStatus.Location = new System.Drawing.Point(3, 178);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(586, 66);
            this.gbStatus.TabIndex = 4;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // tlpStatus
            // 
            this.tlpStatus.AutoSize = true;
            this.tlpStatus.ColumnCount = 1;
            this.tlpStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStatus.Controls.Add(this.pgProgress, 0, 0);
            this.tlpStatus.Controls.Add(this.lblProgress, 0, 1);
            this.tlpStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStatus.Location = new System.Drawing.Point(3, 16);
            this.tlpStatus.Name = "tlpStatus";
            this.tlpStatus.RowCount = 2;
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpStatus.Size = new System.Drawing.Size(580, 47);
            this.tlpStatus.TabIndex = 0;
            // 
            // pgProgress
            // 
            this.pgProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgProgress.Location = new System.Drawing.Point(3, 3);
            this.pgProgress.Name = "pgProgress";
            this.pgProgress.Size = new System.Drawing.Size(574, 23);
            this.pgProgress.TabIndex = 0;
            this.pgProgress.Type = privaNix.cylatroProgressBarType.Information;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(3, 29);
            this.lblProgress.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(574, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "Fortschritt";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // EmailTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 339);
            this.Controls.Add(this.tlpMainLayout);
            this.Controls.Add(this.cylatroDialogFooter);
            this.Controls.Add(this.cylatroDialogHeader);
            this.MinimumSize = new System.Drawing.Size(608, 377);
            this.Name = "EmailTestForm";
            this.Text = "E-Mail-Einstellungen testen";
            this.tlpMainLayout.ResumeLayout(false);
            this.tlpMainLayout.PerformLayout();
            this.gbHinweise.ResumeLayout(false);
            this.gbHinweise.PerformLayout();
            this.gbEmpfaenger.ResumeLayout(false);
            this.gbEmpfaenger.PerformLayout();
            this.tlpEmpfaenger.ResumeLayout(false);
            this.tlpEmpfaenger.PerformLayout();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            this.tlpStatus.ResumeLayout(false);
            this.tlpStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader;
        private privaNix.cylatroDialogFooter cylatroDialogFooter;
        private System.Windows.Forms.TableLayoutPanel tlpMainLayout;
        private System.Windows.Forms.GroupBox gbHinweise;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox gbEmpfaenger;
        private System.Windows.Forms.TableLayoutPanel tlpEmpfaenger;
        private System.Windows.Forms.Label lbEmpfaenger;
        private System.Windows.Forms.TextBox tbEmpfaenger;
        private System.Windows.Forms.GroupBox gbStatus;
        private System.Windows.Forms.TableLayoutPanel tlpStatus;
        private privaNix.cylatroProgressBar pgProgress;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
