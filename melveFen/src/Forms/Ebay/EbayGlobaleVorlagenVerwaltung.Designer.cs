using System.ComponentModel;

namespace melveFen.Forms.Ebay
{
    partial class EbayGlobaleVorlagenVerwaltung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayGlobaleVorlagenVerwaltung));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.eBayArtikelLV = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(968, 50);
            this.cylatroDialogHeader1.TabIndex = 1;
            this.cylatroDialogHeader1.Text = "eBay globale Vorlagen Verwaltung";
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons2"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons3"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 330);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(968, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedCustom1 += new System.EventHandler(this.cylatroDialogFooter1_ClickedCustom1);
            this.cylatroDialogFooter1.ClickedCustom2 += new System.EventHandler(this.cylatroDialogFooter1_ClickedCustom2);
            this.cylatroDialogFooter1.ClickedCustom3 += new System.EventHandler(this.cylatroDialogFooter1_ClickedCustom3);
            // 
            // eBayArtikelLV
            // 
            this.eBayArtikelLV.AllowColumnReorder = true;
            this.eBayArtikelLV.AutoEvents = true;
            this.eBayArtikelLV.AutoResizeLastColumn = false;
            this.eBayArtikelLV.DataCountSummary = "";
            this.eBayArtikelLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eBayArtikelLV.DontMoveEditControl = false;
            this.eBayArtikelLV.DontUseNotEditableRows = false;
            this.eBayArtikelLV.EditableCellColor = System.Drawing.Color.LightPink;
            this.eBayArtikelLV.FilterVerunden = true;
            this.eBayArtikelLV.FullRowSelect = true;
            this.eBayArtikelLV.GridLines = true;
            this.eBayArtikelLV.HeaderImageWidth = 16;
            this.eBayArtikelLV.HelpButton = null;
            this.eBayArtikelLV.HelpURL = "";
            this.eBayArtikelLV.HelpURLMulti = null;
            this.eBayArtikelLV.HideSelection = false;
            this.eBayArtikelLV.InitalCheckedStatus = true;
            this.eBayArtikelLV.ItemHeight = 16;
            this.eBayArtikelLV.CYLATROCheckBoxes = false;
            this.eBayArtikelLV.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.eBayArtikelLV.cylatroObjectType = null;
            this.eBayArtikelLV.ListViewID = 0;
            this.eBayArtikelLV.Location = new System.Drawing.Point(0, 50);
            this.eBayArtikelLV.Name = "eBayArtikelLV";
            this.eBayArtikelLV.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("eBayArtikelLV.NotEditableRows")));
            this.eBayArtikelLV.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("eBayArtikelLV.OptSQL")));
            this.eBayArtikelLV.RefreshAllowed = true;
            this.eBayArtikelLV.SaveButton = null;
            this.eBayArtikelLV.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.eBayArtikelLV.ShowEditToolTip = false;
            this.eBayArtikelLV.ShowEditToolTipDuration = 2000;
            this.eBayArtikelLV.Size = new System.Drawing.Size(968, 280);
            this.eBayArtikelLV.SQLFrame = null;
            this.eBayArtikelLV.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("eBayArtikelLV.SQLOverFill")));
            this.eBayArtikelLV.SummaryControl = null;
            this.eBayArtikelLV.TabIndex = 2;
            this.eBayArtikelLV.ToggleWhiteAndGray = false;
            this.eBayArtikelLV.UseCompatibleStateImageBehavior = false;
            this.eBayArtikelLV.View = System.Windows.Forms.View.Details;
            this.eBayArtikelLV.VirtualMode = true;
            this.eBayArtikelLV.VisibleRows = 60;
            this.eBayArtikelLV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eBayArtikelLV_KeyDown);
            this.eBayArtikelLV.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.eBayArtikelLV_MouseDoubleClick);
            // 
            // EbayGlobaleVorlagenVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 372);
            this.Controls.Add(this.eBayArtikelLV);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(974, 410);
            this.Name = "EbayGlobaleVorlagenVerwaltung";
            this.Text = "eBay globale Vorlagen Verwaltung";
            this.ResumeLayout(false);

        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private talteNor.cylatroListViewEx.cylatroListViewEx eBayArtikelLV;
    }
}
