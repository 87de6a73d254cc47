namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account
{
    partial class XmlAccountForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlAccountForm));
            this.cylatroDialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tpDebug = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnTestdateiLaden = new System.Windows.Forms.Button();
            this.lblTestfile = new System.Windows.Forms.Label();
            this.tpCommon = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tcMain = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tpDebug.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tpCommon.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.IconImage = global::melveFen.Properties.Resources.jtlicon;
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tpDebug
            // 
            this.tpDebug.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tpDebug, "tpDebug");
            this.tpDebug.Name = "tpDebug";
            this.tpDebug.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.Controls.Add(this.btnTestdateiLaden, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTestfile, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnTestdateiLaden
            // 
            resources.ApplyResources(this.btnTestdateiLaden, "btnTestdateiLaden");
            this.btnTestdateiLaden.Name = "btnTestdateiLaden";
            this.btnTestdateiLaden.UseVisualStyleBackColor = true;
            // 
            // lblTestfile
            // 
            resources.ApplyResources(this.lblTestfile, "lblTestfile");
            this.tableLayoutPanel2.SetColumnSpan(this.lblTestfile, 3);
            this.lblTestfile.Name = "lblTestfile";
            // 
            // tpCommon
            // 
            this.tpCommon.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tpCommon, "tpCommon");
            this.tpCommon.Name = "tpCommon";
            this.tpCommon.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.Controls.Add(this.tbDescription, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbAccountName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // tbAccountName
            // 
            resources.ApplyResources(this.tbAccountName, "tbAccountName");
            this.tbAccountName.Name = "tbAccountName";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.tableLayoutPanel1.SetColumnSpan(this.lblText, 3);
            this.lblText.Name = "lblText";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpCommon);
            this.tcMain.Controls.Add(this.tpDebug);
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // XmlAccountForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "XmlAccountForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tpDebug.ResumeLayout(false);
            this.tpDebug.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tpCommon.ResumeLayout(false);
            this.tpCommon.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpCommon;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbAccountName;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TabPage tpDebug;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnTestdateiLaden;
        private System.Windows.Forms.Label lblTestfile;
    }
}
