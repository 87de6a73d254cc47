using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonBusiness
{
    partial class VersandDruchAendern
    {
        /// <summary>
        ///  Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///  Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        ///  Erforderliche Methode für die Designerunterstützung.
        ///  Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cbVersandDurch = new System.Windows.Forms.ComboBox();
            lbAfnMfnAendern = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cbVersandDurch, 1, 0);
            tableLayoutPanel1.Controls.Add(lbAfnMfnAendern, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(433, 51);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cbVersandDurch
            // 
            cbVersandDurch.Dock = System.Windows.Forms.DockStyle.Fill;
            cbVersandDurch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbVersandDurch.FormattingEnabled = true;
            cbVersandDurch.Location = new System.Drawing.Point(89, 3);
            cbVersandDurch.Name = "cbVersandDurch";
            cbVersandDurch.Size = new System.Drawing.Size(341, 24);
            cbVersandDurch.TabIndex = 1;
            // 
            // lbAfnMfnAendern
            // 
            lbAfnMfnAendern.AutoSize = true;
            lbAfnMfnAendern.Dock = System.Windows.Forms.DockStyle.Fill;
            lbAfnMfnAendern.Location = new System.Drawing.Point(3, 0);
            lbAfnMfnAendern.Name = "lbAfnMfnAendern";
            lbAfnMfnAendern.Size = new System.Drawing.Size(80, 30);
            lbAfnMfnAendern.TabIndex = 0;
            lbAfnMfnAendern.Text = "AFN / MFN:";
            lbAfnMfnAendern.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VersandDruchAendern
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "VersandDruchAendern";
            Size = new System.Drawing.Size(433, 51);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private Label lbAfnMfnAendern;
        private ComboBox cbVersandDurch;
    }
}
