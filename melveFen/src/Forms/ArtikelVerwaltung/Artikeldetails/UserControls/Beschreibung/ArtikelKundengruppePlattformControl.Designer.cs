using talteNor.cylatroListViewEx;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    partial class ArtikelKundengruppePlattformControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtikelKundengruppePlattformControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Language = new System.Windows.Forms.ComboBox();
            this.cylatroListViewEx = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cb_Language, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cylatroListViewEx, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(327, 461);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sprache";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(321, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Übersetzung";
            // 
            // cb_Language
            // 
            this.cb_Language.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Language.FormattingEnabled = true;
            this.cb_Language.Location = new System.Drawing.Point(3, 16);
            this.cb_Language.Name = "cb_Language";
            this.cb_Language.Size = new System.Drawing.Size(321, 21);
            this.cb_Language.TabIndex = 1;
            // 
            // cylatroListViewEx
            // 
            this.cylatroListViewEx.AllowColumnReorder = true;
            this.cylatroListViewEx.AutoEvents = true;
            this.cylatroListViewEx.AutoResizeLastColumn = false;
            this.cylatroListViewEx.DataCountSummary = "";
            this.cylatroListViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroListViewEx.DontMoveEditControl = false;
            this.cylatroListViewEx.DontUseNotEditableRows = false;
            this.cylatroListViewEx.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx.FilterVerunden = true;
            this.cylatroListViewEx.FullRowSelect = true;
            this.cylatroListViewEx.GridLines = true;
            this.cylatroListViewEx.HeaderImageWidth = 16;
            this.cylatroListViewEx.HelpButton = null;
            this.cylatroListViewEx.HelpURL = "";
            this.cylatroListViewEx.HelpURLMulti = null;
            this.cylatroListViewEx.HideSelection = false;
            this.cylatroListViewEx.InitalCheckedStatus = true;
            this.cylatroListViewEx.ItemHeight = 16;
            this.cylatroListViewEx.CYLATROCheckBoxes = false;
            this.cylatroListViewEx.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx.cylatroObjectType = null;
            this.cylatroListViewEx.ListViewID = 0;
            this.cylatroListViewEx.Location = new System.Drawing.Point(3, 59);
            this.cylatroListViewEx.Name = "cylatroListViewEx";
            this.cylatroListViewEx.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx.NotEditableRows")));
            this.cylatroListViewEx.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx.OptSQL")));
            this.cylatroListViewEx.RefreshAllowed = true;
            this.cylatroListViewEx.SaveButton = null;
            this.cylatroListViewEx.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.cylatroListViewEx.ShowEditToolTip = false;
            this.cylatroListViewEx.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx.Size = new System.Drawing.Size(321, 399);
            this.cylatroListViewEx.SQLFrame = null;
            this.cylatroListViewEx.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx.SQLOverFill")));
            this.cylatroListViewEx.SummaryControl = null;
            this.cylatroListViewEx.TabIndex = 2;
            this.cylatroListViewEx.ToggleWhiteAndGray = false;
            this.cylatroListViewEx.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx.VirtualMode = true;
            this.cylatroListViewEx.VisibleRows = 60;
            // 
            // ArtikelKundengruppePlattformControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ArtikelKundengruppePlattformControl";
            this.Size = new System.Drawing.Size(327, 461);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Language;
        private cylatroListViewEx cylatroListViewEx;
    }
}
