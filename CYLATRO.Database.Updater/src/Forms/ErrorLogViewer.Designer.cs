using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace CYLATRO.Database.Updater.Forms
{
    partial class ErrorLogViewer
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.cylatroDialogHeader1 = new global::privaNix.cylatroDialogHeader();
            this.df = new global::privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.grpBoxErrorLogs = new global::System.Windows.Forms.GroupBox();
            this.errorTextControl1 = new global::CYLATRO.Database.Updater.Forms.Controls.ErrorTextControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpBoxErrorLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = global::System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new global::System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new global::System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new global::System.Drawing.Size(773, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Update Fehlerbericht";
            this.cylatroDialogHeader1.HelpText = "Dokumentation";
            // 
            // df
            // 
            this.df.BackColor = global::System.Drawing.SystemColors.Control;
            this.df.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.df.Location = new global::System.Drawing.Point(0, 534);
            this.df.Name = "df";
            this.df.Size = new global::System.Drawing.Size(773, 42);
            this.df.TabIndex = 1;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.grpBoxErrorLogs, 0, 0);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(773, 484);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // grpBoxErrorLogs
            // 
            this.grpBoxErrorLogs.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.grpBoxErrorLogs, 2);
            this.grpBoxErrorLogs.Controls.Add(this.errorTextControl1);
            this.grpBoxErrorLogs.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.grpBoxErrorLogs.Location = new global::System.Drawing.Point(3, 3);
            this.grpBoxErrorLogs.Name = "grpBoxErrorLogs";
            this.tableLayoutPanel1.SetRowSpan(this.grpBoxErrorLogs, 2);
            this.grpBoxErrorLogs.Size = new global::System.Drawing.Size(767, 478);
            this.grpBoxErrorLogs.TabIndex = 0;
            this.grpBoxErrorLogs.TabStop = false;
            this.grpBoxErrorLogs.Text = "Fehlerbericht";
            // 
            // errorTextControl1
            // 
            this.errorTextControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.errorTextControl1.Location = new global::System.Drawing.Point(3, 16);
            this.errorTextControl1.Name = "errorTextControl1";
            this.errorTextControl1.Size = new global::System.Drawing.Size(761, 459);
            this.errorTextControl1.TabIndex = 0;
            // 
            // ErrorLogViewer
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(773, 576);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.df);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "ErrorLogViewer";
            this.Text = "Update Fehlerbericht";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpBoxErrorLogs.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private global::privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private global::privaNix.cylatroDialogFooter df;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox grpBoxErrorLogs;
        private global::CYLATRO.Database.Updater.Forms.Controls.ErrorTextControl errorTextControl1;
        #endregion
    }
}
