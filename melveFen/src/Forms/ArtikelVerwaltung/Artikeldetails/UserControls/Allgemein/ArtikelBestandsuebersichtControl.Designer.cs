namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    partial class ArtikelBestandsuebersichtControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelBestandsuebersichtControl));
            this.grBestandsuebersicht = new System.Windows.Forms.GroupBox();
            this.lvBestandsuebersicht = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.grBestandsuebersicht.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBestandsuebersicht
            // 
            this.grBestandsuebersicht.AutoSize = true;
            this.grBestandsuebersicht.Controls.Add(this.lvBestandsuebersicht);
            this.grBestandsuebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grBestandsuebersicht.Location = new System.Drawing.Point(0, 0);
            this.grBestandsuebersicht.Name = "grBestandsuebersicht";
            this.grBestandsuebersicht.Size = new System.Drawing.Size(200, 139);
            this.grBestandsuebersicht.TabIndex = 0;
            this.grBestandsuebersicht.TabStop = false;
            this.grBestandsuebersicht.Text = "Bestandsuebersicht";
            // 
            // lvBestandsuebersicht
            // 
            this.lvBestandsuebersicht.AllowColumnReorder = true;
            this.lvBestandsuebersicht.AutoEvents = true;
            this.lvBestandsuebersicht.AutoResizeLastColumn = false;
            this.lvBestandsuebersicht.DataCountSummary = "";
            this.lvBestandsuebersicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBestandsuebersicht.DontMoveEditControl = false;
            this.lvBestandsuebersicht.DontUseNotEditableRows = false;
            this.lvBestandsuebersicht.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvBestandsuebersicht.FilterVerunden = true;
            this.lvBestandsuebersicht.FullRowSelect = true;
            this.lvBestandsuebersicht.GridLines = true;
            this.lvBestandsuebersicht.HeaderImageWidth = 16;
            this.lvBestandsuebersicht.HelpButton = null;
            this.lvBestandsuebersicht.HelpURL = "";
            this.lvBestandsuebersicht.HelpURLMulti = null;
            this.lvBestandsuebersicht.HideSelection = false;
            this.lvBestandsuebersicht.InitalCheckedStatus = true;
            this.lvBestandsuebersicht.ItemHeight = 16;
            this.lvBestandsuebersicht.CYLATROCheckBoxes = false;
            this.lvBestandsuebersicht.cylatroListViewItems = null;
            this.lvBestandsuebersicht.cylatroObjectType = null;
            this.lvBestandsuebersicht.ListViewID = 0;
            this.lvBestandsuebersicht.Location = new System.Drawing.Point(3, 16);
            this.lvBestandsuebersicht.Name = "lvBestandsuebersicht";
            this.lvBestandsuebersicht.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvBestandsuebersicht.NotEditableRows")));
            this.lvBestandsuebersicht.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvBestandsuebersicht.OptSQL")));
            this.lvBestandsuebersicht.RefreshAllowed = true;
            this.lvBestandsuebersicht.SaveButton = null;
            this.lvBestandsuebersicht.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Sortable;
            this.lvBestandsuebersicht.ShowEditToolTip = false;
            this.lvBestandsuebersicht.ShowEditToolTipDuration = 2000;
            this.lvBestandsuebersicht.Size = new System.Drawing.Size(194, 120);
            this.lvBestandsuebersicht.SQLFrame = null;
            this.lvBestandsuebersicht.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvBestandsuebersicht.SQLOverFill")));
            this.lvBestandsuebersicht.SummaryControl = null;
            this.lvBestandsuebersicht.TabIndex = 0;
            this.lvBestandsuebersicht.ToggleWhiteAndGray = false;
            this.lvBestandsuebersicht.UseCompatibleStateImageBehavior = false;
            this.lvBestandsuebersicht.View = System.Windows.Forms.View.Details;
            this.lvBestandsuebersicht.VirtualMode = true;
            this.lvBestandsuebersicht.VisibleRows = 60;
            // 
            // ArtikelBestandsuebersichtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grBestandsuebersicht);
            this.Name = "ArtikelBestandsuebersichtControl";
            this.Size = new System.Drawing.Size(200, 139);
            this.grBestandsuebersicht.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grBestandsuebersicht;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvBestandsuebersicht;
    }
}
