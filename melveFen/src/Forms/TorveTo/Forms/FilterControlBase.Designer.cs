using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.TorveTo.Forms
{
    partial class FilterControlBase<T>
    {
        private IContainer components;
        private TableLayoutPanel mainPanel;
        private ErrorProvider errorProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.mainPanel = new TableLayoutPanel();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoSize = true;
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Margin = new Padding(4, 5, 4, 5);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new RowStyle());
            this.mainPanel.RowStyles.Add(new RowStyle());
            this.mainPanel.Size = new Size(0, 0);
            this.mainPanel.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FilterControlBase
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainPanel);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FilterControlBase";
            this.Size = new Size(0, 0);
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
