namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml.UmsatzimportVorschau
{
    internal partial class UmsatzimportVorschauForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UmsatzimportVorschauForm));
            this.dlgHeader = new privaNix.cylatroDialogHeader();
            this.dlgFooter = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lvUmsaetze = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgHeader
            // 
            this.dlgHeader.Description = "HINWEIS: Diese Funktion ist noch in der Entwicklungsphase und liefert momentan no" +
    "ch keine richtigen Ergebnisse";
            resources.ApplyResources(this.dlgHeader, "dlgHeader");
            this.dlgHeader.HelpText = "dlgHeader";
            this.dlgHeader.HelpUrl = null;
            this.dlgHeader.Name = "dlgHeader";
            // 
            // dlgFooter
            // 
            this.dlgFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dlgFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dlgFooter.Buttons"))));
            resources.ApplyResources(this.dlgFooter, "dlgFooter");
            this.dlgFooter.Name = "dlgFooter";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.lvUmsaetze, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // lvUmsaetze
            // 
            this.lvUmsaetze.AllowRearrangingDragAndDrop = false;
            this.lvUmsaetze.AutoSelectAddedItem = true;
            this.lvUmsaetze.AutoSelectFirstItem = true;
            this.lvUmsaetze.AutoSelectNextItemAfterRemoval = true;
            resources.ApplyResources(this.lvUmsaetze, "lvUmsaetze");
            this.lvUmsaetze.CheckBoxes = false;
            this.lvUmsaetze.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.lvUmsaetze.DataMember = "";
            this.lvUmsaetze.DataSource = null;
            this.lvUmsaetze.EditCommand = null;
            this.lvUmsaetze.EmptyListMessage = "In der gewählten Datei sind keine Umsätze enthalten, die verarbeitet werden könn" +
    "ten.";
            this.lvUmsaetze.Filter = null;
            this.lvUmsaetze.InfoText = null;
            this.lvUmsaetze.IsLoading = false;
            this.lvUmsaetze.MultiSelect = true;
            this.lvUmsaetze.Name = "lvUmsaetze";
            this.lvUmsaetze.RemoveCommand = null;
            this.lvUmsaetze.SelectedItem = null;
            // 
            // UmsatzimportVorschauForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.dlgFooter);
            this.Controls.Add(this.dlgHeader);
            this.Name = "UmsatzimportVorschauForm";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<UmsatzvorschauViewModel> _lvUmsätze;
        private CYLATRO.Common.Forms.ListView.DataListView lvUmsaetze;
        private privaNix.cylatroDialogHeader dlgHeader;
        private privaNix.cylatroDialogFooter dlgFooter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
