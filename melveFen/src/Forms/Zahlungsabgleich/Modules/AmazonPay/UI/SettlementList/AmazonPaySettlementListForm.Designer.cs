namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.SettlementList
{
    partial class AmazonPaySettlementListForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonPaySettlementListForm));
            dialogHeader1 = new melveFen.WPF.DialogHeader.DialogHeader();
            cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            dtpRangeEnd = new System.Windows.Forms.DateTimePicker();
            dtpRangeStart = new System.Windows.Forms.DateTimePicker();
            lblRangeStart = new System.Windows.Forms.Label();
            lblRangeEnd = new System.Windows.Forms.Label();
            btnRun = new System.Windows.Forms.Button();
            tcResult = new System.Windows.Forms.TabControl();
            tpResultList = new System.Windows.Forms.TabPage();
            dlvResult = new CYLATRO.Common.Forms.ListView.DataListView();
            tpResultRaw = new System.Windows.Forms.TabPage();
            plainTemplateControl = new CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnExport = new System.Windows.Forms.Button();
            tlpMain.SuspendLayout();
            tcResult.SuspendLayout();
            tpResultList.SuspendLayout();
            tpResultRaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)plainTemplateControl).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // dialogHeader1
            // 
            dialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            dialogHeader1.HeaderDescription = "Hier können Sie Amazon Pay Abrechnungsberichte (Settlement-Reports) zur Problemanalyse abrufen.";
            dialogHeader1.HeaderTitle = "Amazon Pay";
            dialogHeader1.HotlinkTitle = null;
            dialogHeader1.HotlinkUrl = null;
            dialogHeader1.IconImage = melveFen.Properties.Resources.jtlicon;
            dialogHeader1.Location = new System.Drawing.Point(0, 0);
            dialogHeader1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dialogHeader1.MaximumSize = new System.Drawing.Size(4667, 58);
            dialogHeader1.Name = "dialogHeader1";
            dialogHeader1.Size = new System.Drawing.Size(800, 50);
            dialogHeader1.TabIndex = 0;
            // 
            // cylatroDialogFooter1
            // 
            cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            cylatroDialogFooter1.Location = new System.Drawing.Point(0, 408);
            cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            cylatroDialogFooter1.Size = new System.Drawing.Size(800, 42);
            cylatroDialogFooter1.TabIndex = 2;
            cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 6;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.Controls.Add(dtpRangeEnd, 4, 0);
            tlpMain.Controls.Add(dtpRangeStart, 2, 0);
            tlpMain.Controls.Add(lblRangeStart, 1, 0);
            tlpMain.Controls.Add(lblRangeEnd, 3, 0);
            tlpMain.Controls.Add(btnRun, 5, 0);
            tlpMain.Controls.Add(tcResult, 0, 1);
            tlpMain.Controls.Add(flowLayoutPanel1, 0, 2);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 50);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(800, 358);
            tlpMain.TabIndex = 1;
            // 
            // dtpRangeEnd
            // 
            dtpRangeEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            dtpRangeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpRangeEnd.Location = new System.Drawing.Point(609, 3);
            dtpRangeEnd.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            dtpRangeEnd.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            dtpRangeEnd.Name = "dtpRangeEnd";
            dtpRangeEnd.Size = new System.Drawing.Size(84, 23);
            dtpRangeEnd.TabIndex = 3;
            dtpRangeEnd.ValueChanged += dateTimePicker1_ValueChanged;
            // 
            // dtpRangeStart
            // 
            dtpRangeStart.Dock = System.Windows.Forms.DockStyle.Fill;
            dtpRangeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpRangeStart.Location = new System.Drawing.Point(477, 3);
            dtpRangeStart.Name = "dtpRangeStart";
            dtpRangeStart.Size = new System.Drawing.Size(84, 23);
            dtpRangeStart.TabIndex = 1;
            dtpRangeStart.ValueChanged += dtpVon_ValueChanged;
            // 
            // lblRangeStart
            // 
            lblRangeStart.AutoSize = true;
            lblRangeStart.Dock = System.Windows.Forms.DockStyle.Fill;
            lblRangeStart.Location = new System.Drawing.Point(437, 0);
            lblRangeStart.Name = "lblRangeStart";
            lblRangeStart.Size = new System.Drawing.Size(34, 31);
            lblRangeStart.TabIndex = 0;
            lblRangeStart.Text = "Start:";
            lblRangeStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRangeEnd
            // 
            lblRangeEnd.AutoSize = true;
            lblRangeEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            lblRangeEnd.Location = new System.Drawing.Point(567, 0);
            lblRangeEnd.Name = "lblRangeEnd";
            lblRangeEnd.Size = new System.Drawing.Size(36, 31);
            lblRangeEnd.TabIndex = 2;
            lblRangeEnd.Text = "Ende:";
            lblRangeEnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRun
            // 
            btnRun.AutoSize = true;
            btnRun.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRun.Location = new System.Drawing.Point(699, 3);
            btnRun.Name = "btnRun";
            btnRun.Size = new System.Drawing.Size(98, 25);
            btnRun.TabIndex = 4;
            btnRun.Text = "Daten abfragen";
            btnRun.UseVisualStyleBackColor = true;
            // 
            // tcResult
            // 
            tlpMain.SetColumnSpan(tcResult, 6);
            tcResult.Controls.Add(tpResultList);
            tcResult.Controls.Add(tpResultRaw);
            tcResult.Dock = System.Windows.Forms.DockStyle.Fill;
            tcResult.Location = new System.Drawing.Point(3, 34);
            tcResult.Name = "tcResult";
            tcResult.SelectedIndex = 0;
            tcResult.Size = new System.Drawing.Size(794, 290);
            tcResult.TabIndex = 5;
            // 
            // tpResultList
            // 
            tpResultList.Controls.Add(dlvResult);
            tpResultList.Location = new System.Drawing.Point(4, 24);
            tpResultList.Name = "tpResultList";
            tpResultList.Padding = new System.Windows.Forms.Padding(3);
            tpResultList.Size = new System.Drawing.Size(786, 262);
            tpResultList.TabIndex = 0;
            tpResultList.Text = "Ergebnisse";
            tpResultList.UseVisualStyleBackColor = true;
            // 
            // dlvResult
            // 
            dlvResult.AllowRearrangingDragAndDrop = false;
            dlvResult.AutoSelectAddedItem = true;
            dlvResult.AutoSelectFirstItem = true;
            dlvResult.AutoSelectNextItemAfterRemoval = true;
            dlvResult.AutoSize = true;
            dlvResult.CheckBoxes = false;
            dlvResult.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            dlvResult.DataMember = string.Empty;
            dlvResult.DataSource = null;
            dlvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            dlvResult.EditCommand = null;
            dlvResult.EmptyListMessage = "Keine Einträge im gewählten Zeitraum vorhanden.";
            dlvResult.Filter = null;
            dlvResult.InfoText = null;
            dlvResult.IsLoading = false;
            dlvResult.Location = new System.Drawing.Point(3, 3);
            dlvResult.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dlvResult.MultiSelect = true;
            dlvResult.Name = "dlvResult";
            dlvResult.RemoveCommand = null;
            dlvResult.SelectedItem = null;
            dlvResult.Size = new System.Drawing.Size(780, 256);
            dlvResult.TabIndex = 0;
            // 
            // tpResultRaw
            // 
            tpResultRaw.Controls.Add(plainTemplateControl);
            tpResultRaw.Location = new System.Drawing.Point(4, 24);
            tpResultRaw.Name = "tpResultRaw";
            tpResultRaw.Padding = new System.Windows.Forms.Padding(3);
            tpResultRaw.Size = new System.Drawing.Size(786, 262);
            tpResultRaw.TabIndex = 1;
            tpResultRaw.Text = "Rohdaten";
            tpResultRaw.UseVisualStyleBackColor = true;
            // 
            // plainTemplateControl
            // 
            plainTemplateControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            plainTemplateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            plainTemplateControl.Location = new System.Drawing.Point(3, 3);
            plainTemplateControl.Name = "plainTemplateControl";
            plainTemplateControl.Size = new System.Drawing.Size(780, 256);
            plainTemplateControl.TabIndex = 0;
            plainTemplateControl.Text = "PlainTemplateControl";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            tlpMain.SetColumnSpan(flowLayoutPanel1, 5);
            flowLayoutPanel1.Controls.Add(btnExport);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 327);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(696, 31);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // btnExport
            // 
            btnExport.AutoSize = true;
            btnExport.Dock = System.Windows.Forms.DockStyle.Left;
            btnExport.Location = new System.Drawing.Point(3, 3);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(127, 25);
            btnExport.TabIndex = 0;
            btnExport.Text = "Ergebnisse speichern";
            btnExport.UseVisualStyleBackColor = true;
            // 
            // AmazonPaySettlementListForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(tlpMain);
            Controls.Add(cylatroDialogFooter1);
            Controls.Add(dialogHeader1);
            Name = "AmazonPaySettlementListForm";
            Text = "Amazon Pay";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            tcResult.ResumeLayout(false);
            tpResultList.ResumeLayout(false);
            tpResultList.PerformLayout();
            tpResultRaw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)plainTemplateControl).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private WPF.DialogHeader.DialogHeader dialogHeader1;
        private privaNix.cylatroDialogFooter cylatroDialogFooter1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.DateTimePicker dtpRangeEnd;
        private System.Windows.Forms.DateTimePicker dtpRangeStart;
        private System.Windows.Forms.Label lblRangeStart;
        private System.Windows.Forms.Label lblRangeEnd;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TabControl tcResult;
        private System.Windows.Forms.TabPage tpResultList;
        private CYLATRO.Common.Forms.ListView.DataListView dlvResult;
        private System.Windows.Forms.TabPage tpResultRaw;
        private CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl plainTemplateControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnExport;
    }
}
