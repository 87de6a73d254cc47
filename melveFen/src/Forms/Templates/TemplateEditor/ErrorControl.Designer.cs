using System.Windows.Forms;

namespace melveFen.Forms.Templates.TemplateEditor
{
    partial class ErrorControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpuRoot;
        private TableLayoutPanel tlpLeftSide;
        private PictureBox PictureBox1;
        private TableLayoutPanel tlpuRight;
        private Label lblHeader;
        private Label lblMessage;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorControl));
            this.tlpuRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLeftSide = new System.Windows.Forms.TableLayoutPanel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.tlpuRight = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tlpuRoot.SuspendLayout();
            this.tlpLeftSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.tlpuRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpuRoot
            // 
            this.tlpuRoot.AutoSize = true;
            this.tlpuRoot.ColumnCount = 2;
            this.tlpuRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpuRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRoot.Controls.Add(this.tlpLeftSide, 0, 0);
            this.tlpuRoot.Controls.Add(this.tlpuRight, 1, 0);
            this.tlpuRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpuRoot.Location = new System.Drawing.Point(0, 0);
            this.tlpuRoot.Margin = new System.Windows.Forms.Padding(0);
            this.tlpuRoot.Name = "tlpuRoot";
            this.tlpuRoot.Padding = new System.Windows.Forms.Padding(20);
            this.tlpuRoot.RowCount = 1;
            this.tlpuRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRoot.Size = new System.Drawing.Size(649, 166);
            this.tlpuRoot.TabIndex = 0;
            // 
            // tlpLeftSide
            // 
            this.tlpLeftSide.AutoSize = true;
            this.tlpLeftSide.ColumnCount = 3;
            this.tlpLeftSide.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLeftSide.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLeftSide.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLeftSide.Controls.Add(this.PictureBox1, 1, 1);
            this.tlpLeftSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftSide.Location = new System.Drawing.Point(20, 20);
            this.tlpLeftSide.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeftSide.Name = "tlpLeftSide";
            this.tlpLeftSide.RowCount = 3;
            this.tlpLeftSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlpLeftSide.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLeftSide.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftSide.Size = new System.Drawing.Size(50, 126);
            this.tlpLeftSide.TabIndex = 1;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.Location = new System.Drawing.Point(9, 8);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(32, 32);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // tlpuRight
            // 
            this.tlpuRight.AutoSize = true;
            this.tlpuRight.ColumnCount = 1;
            this.tlpuRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRight.Controls.Add(this.lblHeader, 0, 0);
            this.tlpuRight.Controls.Add(this.lblMessage, 0, 1);
            this.tlpuRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpuRight.Location = new System.Drawing.Point(73, 23);
            this.tlpuRight.Name = "tlpuRight";
            this.tlpuRight.RowCount = 2;
            this.tlpuRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpuRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRight.Size = new System.Drawing.Size(553, 120);
            this.tlpuRight.TabIndex = 2;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHeader.Location = new System.Drawing.Point(3, 6);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(547, 17);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "<Fehlerueberschrift>";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(3, 29);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(547, 91);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "<Fehlermeldung die angezeigt wird.>";
            // 
            // ErrorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tlpuRoot);
            this.Name = "ErrorControl";
            this.Size = new System.Drawing.Size(649, 166);
            this.tlpuRoot.ResumeLayout(false);
            this.tlpuRoot.PerformLayout();
            this.tlpLeftSide.ResumeLayout(false);
            this.tlpLeftSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.tlpuRight.ResumeLayout(false);
            this.tlpuRight.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
