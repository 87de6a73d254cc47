namespace melveFen.Forms.DBTools
{
	partial class DBWarenLagerMigrationTriggerAusloesen
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBWarenLagerMigrationTriggerAusloesen));
            this.dlgHeader = new privaNix.cylatroDialogHeader();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dlgHeader
            // 
            this.dlgHeader.BackColor = System.Drawing.Color.White;
            this.dlgHeader.Description = "Bitte warten Sie, während das Warenlager in neuen Trigger migriert wird. Dies kan" +
    "n einen Moment dauern.";
            this.dlgHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dlgHeader.HelpImage = null;
            this.dlgHeader.HelpText = "";
            this.dlgHeader.HelpUrl = "";
            this.dlgHeader.Location = new System.Drawing.Point(0, 0);
            this.dlgHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dlgHeader.Name = "dlgHeader";
            this.dlgHeader.Size = new System.Drawing.Size(544, 50);
            this.dlgHeader.TabIndex = 0;
            this.dlgHeader.Text = "Warenlager migrieren";
            this.dlgHeader.TextImage = ((System.Drawing.Image)(resources.GetObject("dlgHeader.TextImage")));
            this.dlgHeader.TextResourceName = "";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 69);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(520, 23);
            this.progressBar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // DBWarenLagerMigrationTriggerAusloesen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 105);
            this.CloseOnEscape = false;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.dlgHeader);
            this.MaximumSize = new System.Drawing.Size(560, 143);
            this.MinimumSize = new System.Drawing.Size(560, 143);
            this.Name = "DBWarenLagerMigrationTriggerAusloesen";
            this.Text = "cylatro-Service";
            this.Shown += new System.EventHandler(this.DBWarenLagerMigrationTriggerAusloesen_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private privaNix.cylatroDialogHeader dlgHeader;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label label1;
	}
}
