namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Forms
{
    partial class FilterControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms.FilterControl));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cClearFilterBtn = new System.Windows.Forms.Button();
            this.cCuestomSearchTxt = new privaNix.CustomizableSearchTextBox();
            this.cButtonRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.cClearFilterBtn, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cCuestomSearchTxt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cButtonRefresh, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1227, 35);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // cClearFilterBtn
            // 
            this.cClearFilterBtn.BackColor = System.Drawing.SystemColors.Control;
            this.cClearFilterBtn.Image = ((System.Drawing.Image)(resources.GetObject("cClearFilterBtn.Image")));
            this.cClearFilterBtn.Location = new System.Drawing.Point(195, 3);
            this.cClearFilterBtn.Name = "cClearFilterBtn";
            this.cClearFilterBtn.Size = new System.Drawing.Size(20, 21);
            this.cClearFilterBtn.TabIndex = 6;
            this.cClearFilterBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cClearFilterBtn.UseVisualStyleBackColor = true;
            this.cClearFilterBtn.Click += new System.EventHandler(this.cClearFilterBtn_Click);
            // 
            // cCuestomSearchTxt
            // 
            this.cCuestomSearchTxt.AllowExactSearch = true;
            this.cCuestomSearchTxt.CueText = "";
            this.cCuestomSearchTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cCuestomSearchTxt.Location = new System.Drawing.Point(3, 3);
            this.cCuestomSearchTxt.Name = "cCuestomSearchTxt";
            this.cCuestomSearchTxt.SearchFields = null;
            this.cCuestomSearchTxt.Size = new System.Drawing.Size(160, 20);
            this.cCuestomSearchTxt.TabIndex = 20;
            this.cCuestomSearchTxt.Search += new System.EventHandler<System.EventArgs>(this.cCuestomSearchTxt_Search);
            // 
            // cButtonRefresh
            // 
            this.cButtonRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.cButtonRefresh.Image = global::melveFen.Properties.Resources.refresh;
            this.cButtonRefresh.Location = new System.Drawing.Point(169, 3);
            this.cButtonRefresh.Name = "cButtonRefresh";
            this.cButtonRefresh.Size = new System.Drawing.Size(20, 21);
            this.cButtonRefresh.TabIndex = 23;
            this.cButtonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cButtonRefresh.UseVisualStyleBackColor = true;
            this.cButtonRefresh.Click += new System.EventHandler(this.cButtonRefresh_Click);
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(1227, 35);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button cClearFilterBtn;
        private privaNix.CustomizableSearchTextBox cCuestomSearchTxt;
        private System.Windows.Forms.Button cButtonRefresh;
    }
}
