namespace melveFen.Forms.Zahlungsabgleich.Views
{
    public partial class ZahlungsausgangVorschauForm
    {
        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogFooter footer;
        private privaNix.cylatroDialogHeader header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private CYLATRO.Common.Forms.ListView.DataListView listView;

        #region Eigene Methoden
        #region Initialisierung

        /// <summary>
        /// <para>Initialisiert die Lokalisierungen der Steuerelemente über eine erneute Abfrage der Übersetzungen und deren Zuweisung</para>
        /// </summary>
        public void InitializeLocalizations()
        {
            this.footer.getButton(privaNix.cylatroFooterType.Other).Text = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Button_Footer_Bearbeiten;
            this.footer.getButton(privaNix.cylatroFooterType.Confirm).Text = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Button_Footer_Speichern;
            this.footer.getButton(privaNix.cylatroFooterType.Cancel).Text = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Button_Footer_Abbrechen;
            this.header.HelpText = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Header_HelpText;
            this.header.Text = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Header_Text;
            this.header.HelpText = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_Header_HelpText;
            this.listView.EmptyListMessage = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_ListView_EmptyListMessage;
            this.Text = melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources.ZahlungsausgangVorschauForm_String_Text_Zahlungsausgaenge;
        }
        #endregion
        #region Initialisierung

        /// <summary>
        /// <para>Initialisiert die Steuerelemente und deren Unterelemente</para>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZahlungsausgangVorschauForm));
            this.footer = new privaNix.cylatroDialogFooter();
            this.header = new privaNix.cylatroDialogHeader();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.listView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.SystemColors.Control;
            this.footer.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("aXYOBxEhfSsJBx4Qqd.Buttons"))));
            this.footer.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("aXYOBxEhfSsJBx4Qqd.Buttons1"))));
            this.footer.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("aXYOBxEhfSsJBx4Qqd.Buttons2"))));
            resources.ApplyResources(this.footer, "aXYOBxEhfSsJBx4Qqd");
            this.footer.Name = "aXYOBxEhfSsJBx4Qqd";
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Description = "";
            resources.ApplyResources(this.header, "BKdOBx5O08K2rbWgbO");
            this.header.HelpText = "Doc 7 Hier können sie die individuellen ZO zu ausgewählten Mitgliedern zuordnen ein"+
    "e";
            this.header.HelpUrl = "";
            this.header.Name = "BKdOBx5O08K2rbWgbO";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "A2EOBxBqit5OWb7m5Z");
            this.tableLayoutPanel.Controls.Add(this.listView, 0, 0);
            this.tableLayoutPanel.Name = "A2EOBxBqit5OWb7m5Z";
            // 
            // listView
            // 
            this.listView.AllowRearrangingDragAndDrop = false;
            this.listView.AutoSelectAddedItem = true;
            this.listView.AutoSelectFirstItem = true;
            this.listView.AutoSelectNextItemAfterRemoval = true;
            resources.ApplyResources(this.listView, "ueKOBxzy30FMDfUyr6");
            this.listView.CheckBoxes = false;
            this.listView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.listView.DataMember = "";
            this.listView.DataSource = null;
            this.listView.EditCommand = null;
            this.listView.EmptyListMessage = "";
            this.listView.Filter = null;
            this.listView.InfoText = null;
            this.listView.IsLoading = false;
            this.listView.MultiSelect = true;
            this.listView.Name = "ueKOBxzy30FMDfUyr6";
            this.listView.RemoveCommand = null;
            this.listView.SelectedItem = null;
            // 
            // ZahlungsausgangVorschauForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "OKFOBxRxxCAFHhu1p4";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Bereinigt die verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing"><see langword="true"/>, falls verwaltete Ressourcen gelöscht werden soll; ansonsten <see langword="false"/>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #endregion
    }
}
