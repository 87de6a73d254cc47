namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse
{
    partial class QueryResponseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryResponseForm));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbQuestion = new System.Windows.Forms.GroupBox();
            this.tbMessage = new System.Windows.Forms.TextBox();
            this.gbAnswer = new System.Windows.Forms.GroupBox();
            this.tbResponse = new System.Windows.Forms.TextBox();
            this.gbSelection = new System.Windows.Forms.GroupBox();
            this.lbSelection = new System.Windows.Forms.ListBox();
            this.tlpMain.SuspendLayout();
            this.gbQuestion.SuspendLayout();
            this.gbAnswer.SuspendLayout();
            this.gbSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            resources.ApplyResources(this.cylatroDialogHeader1, "cylatroDialogHeader1");
            this.cylatroDialogHeader1.Description = string.Empty;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = null;
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.cylatroDialogFooter1, "cylatroDialogFooter1");
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbQuestion, 0, 0);
            this.tlpMain.Controls.Add(this.gbAnswer, 0, 1);
            this.tlpMain.Controls.Add(this.gbSelection, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbQuestion
            // 
            resources.ApplyResources(this.gbQuestion, "gbQuestion");
            this.gbQuestion.Controls.Add(this.tbMessage);
            this.gbQuestion.Name = "gbQuestion";
            this.gbQuestion.TabStop = false;
            // 
            // tbMessage
            // 
            this.tbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbMessage, "tbMessage");
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.ReadOnly = true;
            // 
            // gbAnswer
            // 
            resources.ApplyResources(this.gbAnswer, "gbAnswer");
            this.gbAnswer.Controls.Add(this.tbResponse);
            this.gbAnswer.Name = "gbAnswer";
            this.gbAnswer.TabStop = false;
            // 
            // tbResponse
            // 
            resources.ApplyResources(this.tbResponse, "tbResponse");
            this.tbResponse.Name = "tbResponse";
            // 
            // gbSelection
            // 
            this.gbSelection.Controls.Add(this.lbSelection);
            resources.ApplyResources(this.gbSelection, "gbSelection");
            this.gbSelection.Name = "gbSelection";
            this.gbSelection.TabStop = false;
            // 
            // lbSelection
            // 
            resources.ApplyResources(this.lbSelection, "lbSelection");
            this.lbSelection.FormattingEnabled = true;
            this.lbSelection.Name = "lbSelection";
            // 
            // QueryResponseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "QueryResponseForm";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbQuestion.ResumeLayout(false);
            this.gbQuestion.PerformLayout();
            this.gbAnswer.ResumeLayout(false);
            this.gbAnswer.PerformLayout();
            this.gbSelection.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbQuestion;
        private System.Windows.Forms.TextBox tbMessage;
        private System.Windows.Forms.GroupBox gbAnswer;
        private System.Windows.Forms.TextBox tbResponse;
        private System.Windows.Forms.GroupBox gbSelection;
        private System.Windows.Forms.ListBox lbSelection;
    }
}
