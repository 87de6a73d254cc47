namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    partial class GrantAccessForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private privaNix.cylatroDialogHeader dlgHeader;
        private privaNix.cylatroDialogFooter dlgFooter;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private GrantAccessControl grantAccessControl;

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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrantAccessForm));
            dlgHeader = new privaNix.cylatroDialogHeader();
            dlgFooter = new privaNix.cylatroDialogFooter();
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            grantAccessControl = new GrantAccessControl();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // dlgHeader
            // 
            dlgHeader.BackColor = System.Drawing.Color.White;
            dlgHeader.Description = "Die Beschreibung zum dialogheader.\r\nNoch 2. Zeile!";
            resources.ApplyResources(dlgHeader, "dlgHeader");
            dlgHeader.HelpText = "Der Infotext zum dialogheader.";
            dlgHeader.HelpUrl = "";
            dlgHeader.Name = "dlgHeader";
            // 
            // dlgFooter
            // 
            dlgFooter.BackColor = System.Drawing.SystemColors.Control;
            dlgFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dlgFooter.Buttons"));
            dlgFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("dlgFooter.Buttons1"));
            resources.ApplyResources(dlgFooter, "dlgFooter");
            dlgFooter.Name = "dlgFooter";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // grantAccessControl
            // 
            grantAccessControl.Admins = null;
            resources.ApplyResources(grantAccessControl, "grantAccessControl");
            grantAccessControl.DataSource = null;
            grantAccessControl.Name = "grantAccessControl";
            // 
            // GrantAccessForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grantAccessControl);
            Controls.Add(dlgFooter);
            Controls.Add(dlgHeader);
            Name = "GrantAccessForm";
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
