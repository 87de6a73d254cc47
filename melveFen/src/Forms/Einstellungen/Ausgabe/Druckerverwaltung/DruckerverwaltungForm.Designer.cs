using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using privaNix;

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
    partial class DruckerverwaltungForm
    {
        private IContainer components;
        private cylatroDialogHeader cylatroHeader;
        private cylatroDialogFooter cylatroFooter;
        private TabControl tabControl;
        private TabPage tabPageDrucken;
        private TabPage tabPageFaxen;
        private DruckerverwaltungDruckenControl druckenControl;
        private DruckerverwaltungFaxenControl faxenControl;
        private TableLayoutPanel tableLayoutPanel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DruckerverwaltungForm));
            cylatroHeader = new cylatroDialogHeader();
            cylatroFooter = new cylatroDialogFooter();
            tabControl = new TabControl();
            tabPageDrucken = new TabPage();
            druckenControl = new DruckerverwaltungDruckenControl();
            tabPageFaxen = new TabPage();
            faxenControl = new DruckerverwaltungFaxenControl();
            tableLayoutPanel = new TableLayoutPanel();
            tabControl.SuspendLayout();
            tabPageDrucken.SuspendLayout();
            tabPageFaxen.SuspendLayout();
            tableLayoutPanel.SuspendLayout();
            base.SuspendLayout();
            // 
            // cylatroHeader
            // 
            cylatroHeader.BackColor = System.Drawing.Color.White;
            cylatroHeader.Description = "Druck- und Faxeinstellungen der Formulare festlegen";
            cylatroHeader.Dock = DockStyle.Top;
            cylatroHeader.HelpImage = null;
            cylatroHeader.HelpText = "";
            cylatroHeader.HelpUrl = "";
            cylatroHeader.Location = new System.Drawing.Point(0, 0);
            cylatroHeader.Margin = new Padding(0);
            cylatroHeader.Name = "cylatroHeader";
            cylatroHeader.Size = new System.Drawing.Size(778, 50);
            cylatroHeader.TabIndex = 0;
            cylatroHeader.Text = "Druckerverwaltung";
            cylatroHeader.TextImage = (System.Drawing.Image)resources.GetObject("cylatroHeader.TextImage");
            cylatroHeader.TextResourceName = "";
            // 
            // cylatroFooter
            // 
            cylatroFooter.BackColor = System.Drawing.SystemColors.Control;
            cylatroFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroFooter.Buttons"));
            cylatroFooter.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroFooter.Buttons1"));
            cylatroFooter.Dock = DockStyle.Bottom;
            cylatroFooter.Location = new System.Drawing.Point(0, 428);
            cylatroFooter.Name = "cylatroFooter";
            cylatroFooter.Size = new System.Drawing.Size(778, 42);
            cylatroFooter.TabIndex = 1;
            cylatroFooter.Text = "cylatroFooter";
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageDrucken);
            tabControl.Controls.Add(tabPageFaxen);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(772, 372);
            tabControl.TabIndex = 2;
            // 
            // tabPageDrucken
            // 
            tabPageDrucken.Controls.Add(druckenControl);
            tabPageDrucken.Location = new System.Drawing.Point(4, 22);
            tabPageDrucken.Name = "tabPageDrucken";
            tabPageDrucken.Padding = new Padding(3);
            tabPageDrucken.Size = new System.Drawing.Size(764, 346);
            tabPageDrucken.TabIndex = 0;
            tabPageDrucken.Text = "Drucken";
            tabPageDrucken.UseVisualStyleBackColor = true;
            // 
            // druckenControl
            // 
            druckenControl.DataSource = null;
            druckenControl.Dock = DockStyle.Fill;
            druckenControl.EinstellungsControlDataSource = null;
            druckenControl.Location = new System.Drawing.Point(3, 3);
            druckenControl.Name = "druckenControl";
            druckenControl.Size = new System.Drawing.Size(758, 340);
            druckenControl.TabIndex = 0;
            // 
            // tabPageFaxen
            // 
            tabPageFaxen.Controls.Add(faxenControl);
            tabPageFaxen.Location = new System.Drawing.Point(4, 22);
            tabPageFaxen.Name = "tabPageFaxen";
            tabPageFaxen.Padding = new Padding(3);
            tabPageFaxen.Size = new System.Drawing.Size(764, 346);
            tabPageFaxen.TabIndex = 1;
            tabPageFaxen.Text = "Faxen";
            tabPageFaxen.UseVisualStyleBackColor = true;
            // 
            // faxenControl
            // 
            faxenControl.DataSource = null;
            faxenControl.Dock = DockStyle.Fill;
            faxenControl.EinstellungsControlDataSource = null;
            faxenControl.Location = new System.Drawing.Point(3, 3);
            faxenControl.Name = "faxenControl";
            faxenControl.Size = new System.Drawing.Size(758, 340);
            faxenControl.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel.Controls.Add(tabControl, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 50);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanel.Size = new System.Drawing.Size(778, 378);
            tableLayoutPanel.TabIndex = 3;
            // 
            // DruckerverwaltungForm
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(778, 470);
            base.Controls.Add(tableLayoutPanel);
            base.Controls.Add(cylatroFooter);
            base.Controls.Add(cylatroHeader);
            this.MinimumSize = new System.Drawing.Size(794, 508);
            base.Name = "DruckerverwaltungForm";
            this.Text = "Druckerverwaltung";
            tabControl.ResumeLayout(false);
            tabPageDrucken.ResumeLayout(false);
            tabPageFaxen.ResumeLayout(false);
            tableLayoutPanel.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
