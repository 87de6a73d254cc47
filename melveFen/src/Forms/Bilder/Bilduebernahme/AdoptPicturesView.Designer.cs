using System.ComponentModel;
using System.Windows.Forms;
using talteNor;
using privaNix;
using melveFen.WPF.DialogHeader;

namespace melveFen.Forms.Bilder.Bilduebernahme
{
    partial class AdoptPicturesView
    {
        private IContainer components;
        private cylatroDialogFooter dialogFooter;
        private DialogHeader dialogHeader;
        private ErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanel;
        private CheckGroupBox checkGroupBoxOtherShops;
        private Panel panelContent;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdoptPicturesView));
            this.dialogFooter = new privaNix.cylatroDialogFooter();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.checkGroupBoxOtherShops = new talteNor.CheckGroupBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.checkGroupBoxOtherShops.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("ki6oHq9XqW0.Footer"))));
            this.dialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("ki6oHq9XqW0.Footer1"))));
            this.dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dialogFooter.Location = new System.Drawing.Point(0, 180);
            this.dialogFooter.Name = "ki6oHq9XqW0";
            this.dialogFooter.Size = new System.Drawing.Size(717, 42);
            this.dialogFooter.TabIndex = 2;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel.Name = "tabellenlayout";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(705, 105);
            this.tableLayoutPanel.TabIndex = 3;
            this.tableLayoutPanel.HorizontalScroll.Maximum = 0;
            this.tableLayoutPanel.AutoScroll = false;
            this.tableLayoutPanel.VerticalScroll.Visible = false;
            this.tableLayoutPanel.AutoScroll = true;
            // 
            // checkGroupBoxOtherShops
            // 
            this.checkGroupBoxOtherShops.Controls.Add(this.tableLayoutPanel);
            this.checkGroupBoxOtherShops.DisableChildrenIfUnchecked = false;
            this.checkGroupBoxOtherShops.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkGroupBoxOtherShops.Location = new System.Drawing.Point(3, 3);
            this.checkGroupBoxOtherShops.Name = "gruppeanderen";
            this.checkGroupBoxOtherShops.Size = new System.Drawing.Size(711, 124);
            this.checkGroupBoxOtherShops.TabIndex = 5;
            this.checkGroupBoxOtherShops.TabStop = false;
            this.checkGroupBoxOtherShops.Text = "Auf andere Shops anwenden";
            this.checkGroupBoxOtherShops.CheckedChanged += new System.EventHandler(this.OnOtherShopsCheckedChanged);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.checkGroupBoxOtherShops);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 50);
            this.panelContent.Name = "gruppebehalten";
            this.panelContent.Padding = new System.Windows.Forms.Padding(3);
            this.panelContent.Size = new System.Drawing.Size(717, 130);
            this.panelContent.TabIndex = 6;
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.dialogHeader.HeaderDescription = "Beschreibung";
            this.dialogHeader.HeaderTitle = "Titel";
            this.dialogHeader.HotlinkTitle = "Hotlink";
            this.dialogHeader.HotlinkUrl = null;
            this.dialogHeader.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.dialogHeader.Location = new System.Drawing.Point(0, 0);
            this.dialogHeader.MaximumSize = new System.Drawing.Size(4000, 50);
            this.dialogHeader.Name = "hotLinkIconButton1";
            this.dialogHeader.Size = new System.Drawing.Size(717, 50);
            this.dialogHeader.TabIndex = 1;
            // 
            // AdoptPicturesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(717, 222);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.dialogHeader);
            this.Controls.Add(this.dialogFooter);
            this.MinimumSize = new System.Drawing.Size(580, 260);
            this.Name = "AdoptPicturesView";
            this.Text = "Bilder übernehmen";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.checkGroupBoxOtherShops.ResumeLayout(false);
            this.checkGroupBoxOtherShops.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
