/*
 * Runs a list of SQL command strings one after another while showing a small always-on-top
 * progress window, all inside the constructor. Before each command the bar advances and the label
 * shows count/total, and once every command has run the form closes itself. An empty list closes
 * the form at once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
    using talteNor.cylatroForm;

    public class AmazonXmlUpdaterForm : cylatroForm
    {
        List<string> lstNonQuerySQL = new List<string>();
        private IContainer components;
        private Label lblProgress;
        private ProgressBar progressBar1;

        public AmazonXmlUpdaterForm(List<string> lSQL)
        {
            InitializeComponent();
            lstNonQuerySQL = lSQL;
            // One increment per command fills the bar exactly; with three commands the label reads
            // 1/3, 2/3, 3/3.
            this.progressBar1.Maximum = lSQL.Count;
            this.progressBar1.Value = 0;
            this.lblProgress.Text = "Aktualisiere Datenbankablage: " + this.progressBar1.Value + @"/" + lSQL.Count + @" ausgeführt";
            this.UseWaitCursor = true;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Shown before the commands run, so the window is visible while the constructor blocks
            // the caller.
            this.Show();
            try
            {
                UpdateDB();
            }
            catch
            {
                this.UseWaitCursor = false;
                this.Close();
                throw;
            }

        }
        private void UpdateDB()
        {
            foreach (string strSQL in lstNonQuerySQL)
            {
                this.progressBar1.Value += 1;
                this.lblProgress.Text = "Aktualisiere Datenbankablage: " + this.progressBar1.Value + @"/" + lstNonQuerySQL.Count + @" ausgeführt";
                // The work runs on the UI thread, so this lets the label and bar repaint between
                // commands.
                Application.DoEvents();
                prireTec.DB.executeCommandSQL(strSQL);
            }
            // Reached only if no command throws; on an exception the constructor closes the form
            // and rethrows.
            this.progressBar1.Value = this.progressBar1.Maximum;
            this.UseWaitCursor = false;
            this.Close();
        }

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
            this.lblProgress = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new Point(12, 9);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(204, 13);
            this.lblProgress.TabIndex = 0;
            this.lblProgress.Text = "Aktualisiere Datenbankablage";
            this.progressBar1.Location = new Point(12, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(351, 23);
            this.progressBar1.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(372, 63);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblProgress);
            this.Name = "AmazonXmlUpdaterForm";
            this.Text = "Datenbankaktualisierung";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
