using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.TorveTo.Forms
{
    partial class FormBase
    {
        private IContainer components;
        private SplitContainer _splitContainer;
        private TableLayoutPanel _tlpListView;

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
            this._tlpListView = new TableLayoutPanel();
            this._splitContainer = new SplitContainer();
            ((ISupportInitialize)this._splitContainer).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tlpListView
            // 
            this._tlpListView.AutoSize = true;
            this._tlpListView.ColumnCount = 1;
            this._tlpListView.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._tlpListView.Dock = DockStyle.Fill;
            this._tlpListView.Location = new Point(0, 0);
            this._tlpListView.Margin = new Padding(4, 5, 4, 5);
            this._tlpListView.Name = "_tlpListView";
            this._tlpListView.RowCount = 2;
            this._tlpListView.RowStyles.Add(new RowStyle());
            this._tlpListView.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._tlpListView.Size = new Size(1505, 975);
            this._tlpListView.TabIndex = 0;
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = DockStyle.Fill;
            this._splitContainer.Location = new Point(0, 0);
            this._splitContainer.Margin = new Padding(4, 5, 4, 5);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Orientation = Orientation.Horizontal;
            this._splitContainer.Panel1.Controls.Add(this._tlpListView);
            this._splitContainer.Panel2Collapsed = true;
            this._splitContainer.Size = new Size(1505, 975);
            this._splitContainer.SplitterDistance = 386;
            this._splitContainer.SplitterWidth = 6;
            this._splitContainer.TabIndex = 0;
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Margin = new Padding(1);
            this.Name = "FormBase";
            this.Size = new Size(1505, 975);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel1.PerformLayout();
            ((ISupportInitialize)this._splitContainer).EndInit();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
