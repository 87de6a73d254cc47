using melveFen.Forms.Logging.Controls.Sitzungen;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Logging.Controls
{
	partial class LogViewerForm
    {
	    private IContainer? components;
		private TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader ctrlHeader;
        private privaNix.cylatroDialogFooter ctrlFooter;
		private SplitContainer splitContainer1;
		private ImageList ilIcons;
        private LogsitzungSelectorControl ctrlSitzungen;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
	            this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewerForm));
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.ctrlHeader = new privaNix.cylatroDialogHeader();
			this.ctrlFooter = new privaNix.cylatroDialogFooter();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.ctrlSitzungen = new melveFen.Forms.Logging.Controls.Sitzungen.LogsitzungSelectorControl();
			this.ilIcons = new System.Windows.Forms.ImageList(this.components);
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.ctrlHeader, 0, 0);
			this.tlpMain.Controls.Add(this.ctrlFooter, 0, 2);
			this.tlpMain.Controls.Add(this.splitContainer1, 0, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(1234, 761);
			this.tlpMain.TabIndex = 0;
			// 
			// ctrlHeader
			// 
			this.ctrlHeader.BackColor = System.Drawing.Color.White;
			this.ctrlHeader.Description = "Hier können Sie Einträge aus dem Logbuch des Marktplatz-Abgleichs einsehen...";
			this.ctrlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.ctrlHeader.HelpText = "Dokumentation";
			this.ctrlHeader.HelpUrl = string.Empty;
			this.ctrlHeader.Location = new System.Drawing.Point(0, 0);
			this.ctrlHeader.Margin = new System.Windows.Forms.Padding(0);
			this.ctrlHeader.Name = "ctrlHeader";
			this.ctrlHeader.Size = new System.Drawing.Size(1234, 50);
			this.ctrlHeader.TabIndex = 0;
			this.ctrlHeader.Text = "Logeinträge einsehen";
			this.ctrlHeader.HelpText = "Dokumentation";
			// 
			// ctrlFooter
			// 
			this.ctrlFooter.BackColor = System.Drawing.SystemColors.Control;
			this.ctrlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctrlFooter.Location = new System.Drawing.Point(3, 716);
			this.ctrlFooter.Name = "ctrlFooter";
			this.ctrlFooter.Size = new System.Drawing.Size(1228, 42);
			this.ctrlFooter.TabIndex = 1;
			this.ctrlFooter.Text = "cylatroDialogFooter1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 40);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.ctrlSitzungen);
			this.splitContainer1.Size = new System.Drawing.Size(1234, 663);
			this.splitContainer1.SplitterDistance = 305;
			this.splitContainer1.TabIndex = 2;
			// 
			// ctrlSitzungen
			// 
			this.ctrlSitzungen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlSitzungen.Location = new System.Drawing.Point(0, 0);
			this.ctrlSitzungen.Name = "ctrlSitzungen";
			this.ctrlSitzungen.Size = new System.Drawing.Size(305, 663);
			this.ctrlSitzungen.TabIndex = 0;
			this.ctrlSitzungen.DetailsControlChanged += new System.EventHandler<privaNix.MasterDetailTreeViewEventArgs>(this.ctrlSitzungen_DetailsControlChanged);
			// 
			// ilIcons
			// 
			this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// LogViewerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1234, 761);
			this.Controls.Add(this.tlpMain);
			this.Name = "LogViewerForm";
			this.Text = "Logeinträge ansehen";
			this.tlpMain.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
