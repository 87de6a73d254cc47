namespace melveFen.Ausgabe.Vorlagenverwaltung.Zugferd.Forms
{
    using System.ComponentModel;
    using privaNix;
    using System.Drawing;
    using System.Windows.Forms;

    partial class VorlagenverwaltungVorlageZugferdForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlageZugferdForm));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter = new privaNix.cylatroDialogFooter();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.formularExportVorlageControl1 = new VorlagenverwaltungVorlageZugferdControl();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie Ihre Exportvorlage bearbeiten";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = "http://guide.docs.example/index.php?title=Kategorie:Wawi:DotLiquidquid";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(1317, 62);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.TabStop = false;
            this.cylatroDialogHeader1.Text = "Exportvorlage bearbeiten";
            // 
            // cylatroDialogFooter
            // 
            this.cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter.Location = new System.Drawing.Point(0, 644);
            this.cylatroDialogFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cylatroDialogFooter.Name = "cylatroDialogFooter";
            this.cylatroDialogFooter.Size = new System.Drawing.Size(1317, 52);
            this.cylatroDialogFooter.TabIndex = 1;
            this.cylatroDialogFooter.Text = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.formularExportVorlageControl1, 0, 0);
          
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 62);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Size = new System.Drawing.Size(1317, 582);
            this.tlpMain.TabIndex = 0;
            // 
            // formularExportVorlageControl1
            // 
            this.formularExportVorlageControl1.AutoSize = true;
            this.formularExportVorlageControl1.DataSource = null;
            this.formularExportVorlageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formularExportVorlageControl1.Location = new System.Drawing.Point(5, 5);
            this.formularExportVorlageControl1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.formularExportVorlageControl1.Name = "formularExportVorlageControl1";
            this.formularExportVorlageControl1.Size = new System.Drawing.Size(1307, 572);
            this.formularExportVorlageControl1.TabIndex = 0;
            // 
            // VorlagenverwaltungVorlageExportierenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1317, 696);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogFooter);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
          
            this.MinimumSize = new System.Drawing.Size(709, 509);
            this.Name = "VorlagenverwaltungVorlageExportierenForm";
            this.Text = "Exportvorlage bearbeiten";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
       
        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private VorlagenverwaltungVorlageZugferdControl formularExportVorlageControl1;
    }
}
