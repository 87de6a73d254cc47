namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Variationen {
    partial class ArtikelVariationenControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.groupBoxVariationen = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelVariationen = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewVariationen = new System.Windows.Forms.TreeView();
            this.groupBoxTop = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTop1 = new System.Windows.Forms.Button();
            this.buttonTop2 = new System.Windows.Forms.Button();
            this.buttonTop3 = new System.Windows.Forms.Button();
            this.groupBoxBottom = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.buttonBottom1 = new System.Windows.Forms.Button();
            this.buttonBottom2 = new System.Windows.Forms.Button();
            this.buttonBottom3 = new System.Windows.Forms.Button();
            this.groupBoxVariationen.SuspendLayout();
            this.tableLayoutPanelVariationen.SuspendLayout();
            this.groupBoxTop.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this.groupBoxBottom.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVariationen
            // 
            this.groupBoxVariationen.AutoSize = true;
            this.groupBoxVariationen.Controls.Add(this.tableLayoutPanelVariationen);
            this.groupBoxVariationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxVariationen.Location = new System.Drawing.Point(0, 0);
            this.groupBoxVariationen.Name = nameof(groupBoxVariationen);
            this.groupBoxVariationen.Size = new System.Drawing.Size(534, 367);
            this.groupBoxVariationen.TabIndex = 0;
            this.groupBoxVariationen.TabStop = false;
            this.groupBoxVariationen.Text = nameof(groupBoxVariationen);
            // 
            // tableLayoutPanelVariationen
            // 
            this.tableLayoutPanelVariationen.AutoSize = true;
            this.tableLayoutPanelVariationen.ColumnCount = 2;
            this.tableLayoutPanelVariationen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelVariationen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelVariationen.Controls.Add(this.treeViewVariationen, 0, 0);
            this.tableLayoutPanelVariationen.Controls.Add(this.groupBoxTop, 1, 0);
            this.tableLayoutPanelVariationen.Controls.Add(this.groupBoxBottom, 1, 1);
            this.tableLayoutPanelVariationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelVariationen.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelVariationen.Name = nameof(tableLayoutPanelVariationen);
            this.tableLayoutPanelVariationen.RowCount = 3;
            this.tableLayoutPanelVariationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelVariationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelVariationen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelVariationen.Size = new System.Drawing.Size(528, 348);
            this.tableLayoutPanelVariationen.TabIndex = 0;
            // 
            // treeViewVariationen
            // 
            this.treeViewVariationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewVariationen.Location = new System.Drawing.Point(0, 0);
            this.treeViewVariationen.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewVariationen.Name = nameof(treeViewVariationen);
            this.tableLayoutPanelVariationen.SetRowSpan(this.treeViewVariationen, 3);
            this.treeViewVariationen.Size = new System.Drawing.Size(392, 348);
            this.treeViewVariationen.TabIndex = 1;
            // 
            // groupBoxTop
            // 
            this.groupBoxTop.AutoSize = true;
            this.groupBoxTop.Controls.Add(this.tableLayoutPanelTop);
            this.groupBoxTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTop.Location = new System.Drawing.Point(395, 3);
            this.groupBoxTop.Name = nameof(groupBoxTop);
            this.groupBoxTop.Size = new System.Drawing.Size(130, 106);
            this.groupBoxTop.TabIndex = 1;
            this.groupBoxTop.TabStop = false;
            this.groupBoxTop.Text = nameof(groupBoxTop);
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.ColumnCount = 1;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.Controls.Add(this.buttonTop1, 0, 0);
            this.tableLayoutPanelTop.Controls.Add(this.buttonTop2, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.buttonTop3, 0, 2);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelTop.Name = nameof(tableLayoutPanelTop);
            this.tableLayoutPanelTop.RowCount = 3;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(124, 87);
            this.tableLayoutPanelTop.TabIndex = 2;
            // 
            // buttonTop1
            // 
            this.buttonTop1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTop1.Location = new System.Drawing.Point(3, 3);
            this.buttonTop1.Name = nameof(buttonTop1);
            this.buttonTop1.Size = new System.Drawing.Size(118, 23);
            this.buttonTop1.TabIndex = 3;
            this.buttonTop1.Text = nameof(buttonTop1);
            this.buttonTop1.UseVisualStyleBackColor = true;
            // 
            // buttonTop2
            // 
            this.buttonTop2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTop2.Location = new System.Drawing.Point(3, 32);
            this.buttonTop2.Name = nameof(buttonTop2);
            this.buttonTop2.Size = new System.Drawing.Size(118, 23);
            this.buttonTop2.TabIndex = 4;
            this.buttonTop2.Text = nameof(buttonTop2);
            this.buttonTop2.UseVisualStyleBackColor = true;
            // 
            // buttonTop3
            // 
            this.buttonTop3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTop3.Location = new System.Drawing.Point(3, 61);
            this.buttonTop3.Name = nameof(buttonTop3);
            this.buttonTop3.Size = new System.Drawing.Size(118, 23);
            this.buttonTop3.TabIndex = 5;
            this.buttonTop3.Text = nameof(buttonTop3);
            this.buttonTop3.UseVisualStyleBackColor = true;
            // 
            // groupBoxBottom
            // 
            this.groupBoxBottom.AutoSize = true;
            this.groupBoxBottom.Controls.Add(this.tableLayoutPanelBottom);
            this.groupBoxBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBottom.Location = new System.Drawing.Point(395, 115);
            this.groupBoxBottom.Name = nameof(groupBoxBottom);
            this.groupBoxBottom.Size = new System.Drawing.Size(130, 106);
            this.groupBoxBottom.TabIndex = 2;
            this.groupBoxBottom.TabStop = false;
            this.groupBoxBottom.Text = nameof(groupBoxBottom);
            // 
            // tableLayoutPanelBottom
            // 
            this.tableLayoutPanelBottom.AutoSize = true;
            this.tableLayoutPanelBottom.ColumnCount = 1;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Controls.Add(this.buttonBottom1, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.buttonBottom2, 0, 1);
            this.tableLayoutPanelBottom.Controls.Add(this.buttonBottom3, 0, 2);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelBottom.Name = nameof(tableLayoutPanelBottom);
            this.tableLayoutPanelBottom.RowCount = 3;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(124, 87);
            this.tableLayoutPanelBottom.TabIndex = 6;
            // 
            // buttonBottom1
            // 
            this.buttonBottom1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBottom1.Location = new System.Drawing.Point(3, 3);
            this.buttonBottom1.Name = nameof(buttonBottom1);
            this.buttonBottom1.Size = new System.Drawing.Size(118, 23);
            this.buttonBottom1.TabIndex = 7;
            this.buttonBottom1.Text = nameof(buttonBottom1);
            this.buttonBottom1.UseVisualStyleBackColor = true;
            // 
            // buttonBottom2
            // 
            this.buttonBottom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBottom2.Location = new System.Drawing.Point(3, 32);
            this.buttonBottom2.Name = nameof(buttonBottom2);
            this.buttonBottom2.Size = new System.Drawing.Size(118, 23);
            this.buttonBottom2.TabIndex = 8;
            this.buttonBottom2.Text = nameof(buttonBottom2);
            this.buttonBottom2.UseVisualStyleBackColor = true;
            // 
            // buttonBottom3
            // 
            this.buttonBottom3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBottom3.Location = new System.Drawing.Point(3, 61);
            this.buttonBottom3.Name = nameof(buttonBottom3);
            this.buttonBottom3.Size = new System.Drawing.Size(118, 23);
            this.buttonBottom3.TabIndex = 9;
            this.buttonBottom3.Text = nameof(buttonBottom3);
            this.buttonBottom3.UseVisualStyleBackColor = true;
            // 
            // ArtikelVariationenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxVariationen);
            this.Name = nameof(ArtikelVariationenControl);
            this.Size = new System.Drawing.Size(534, 367);
            this.groupBoxVariationen.ResumeLayout(false);
            this.groupBoxVariationen.PerformLayout();
            this.tableLayoutPanelVariationen.ResumeLayout(false);
            this.tableLayoutPanelVariationen.PerformLayout();
            this.groupBoxTop.ResumeLayout(false);
            this.groupBoxTop.PerformLayout();
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.groupBoxBottom.ResumeLayout(false);
            this.groupBoxBottom.PerformLayout();
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxVariationen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVariationen;
        private System.Windows.Forms.TreeView treeViewVariationen;
        private System.Windows.Forms.GroupBox groupBoxTop;
        private System.Windows.Forms.GroupBox groupBoxBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private System.Windows.Forms.Button buttonTop1;
        private System.Windows.Forms.Button buttonTop2;
        private System.Windows.Forms.Button buttonTop3;
        private System.Windows.Forms.Button buttonBottom1;
        private System.Windows.Forms.Button buttonBottom2;
        private System.Windows.Forms.Button buttonBottom3;
    }
}
