using System.Windows.Forms;

namespace melveFen.Forms.HTMLEdit {
    partial class HTMLEdit {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTMLEdit));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.components.Add(this.tlpMain);
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.components.Add(this.cylatroDialogHeader1);
            this.pnMain = new System.Windows.Forms.Panel();
            this.components.Add(this.pnMain);
            this.pnFooter = new System.Windows.Forms.Panel();
            this.components.Add(this.pnFooter);
            this.cbCSS = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.components.Add(this.cbCSS);
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.components.Add(this.cylatroDialogFooter1);
            this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMain.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.cylatroDialogHeader1, 0, 0);
            this.tlpMain.Controls.Add(this.pnMain, 0, 1);
            this.tlpMain.Controls.Add(this.pnFooter, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(852, 489);
            this.tlpMain.TabIndex = 0;
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie den HTML-Text bearbeiten";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(852, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "HTML-Editor";
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            // 
            // pnMain
            // 
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 50);
            this.pnMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(852, 397);
            this.pnMain.TabIndex = 2;
            // 
            // pnFooter
            // 
            this.pnFooter.Controls.Add(this.cbCSS);
            this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
            this.pnFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFooter.Location = new System.Drawing.Point(0, 447);
            this.pnFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnFooter.Name = "pnFooter";
            this.pnFooter.Size = new System.Drawing.Size(852, 42);
            this.pnFooter.TabIndex = 3;
            // 
            // cbCSS
            // 
            this.cbCSS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCSS.FormattingEnabled = true;
            this.cbCSS.ItemHeight = 17;
            this.cbCSS.ListViewEx = null;
            this.cbCSS.Location = new System.Drawing.Point(12, 9);
            this.cbCSS.Name = "cbCSS";
            this.cbCSS.Size = new System.Drawing.Size(249, 23);
            this.cbCSS.TabIndex = 6;
            this.cbCSS.SelectedIndexChanged += new System.EventHandler(this.cbCSS_SelectedIndexChanged);
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons1"))));
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogFooter1.Margin = new System.Windows.Forms.Padding(0);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(852, 42);
            this.cylatroDialogFooter1.TabIndex = 2;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedOK += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedCancel);
            // 
            // HTMLEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 489);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(860, 516);
            this.Name = "HTMLEdit";
            this.Text = "HTML-Editor";
            this.tlpMain.ResumeLayout(false);
            this.pnFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private Panel pnMain;
        private Panel pnFooter;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbCSS;
        private ToolTip ttToolTip;
    }
}
