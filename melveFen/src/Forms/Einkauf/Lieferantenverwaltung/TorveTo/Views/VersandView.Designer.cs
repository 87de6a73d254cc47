namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class VersandView : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tlpVersand;
        private Label lblVersandart;
        private ComboBox cbVersandart;

        public VersandView()
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpVersand = new System.Windows.Forms.TableLayoutPanel();
            this.lblVersandart = new System.Windows.Forms.Label();
            this.cbVersandart = new System.Windows.Forms.ComboBox();
            this.tlpVersand.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpVersand
            // 
            this.tlpVersand.ColumnCount = 2;
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpVersand.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.Controls.Add(this.lblVersandart, 0, 0);
            this.tlpVersand.Controls.Add(this.cbVersandart, 1, 0);
            this.tlpVersand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVersand.Location = new System.Drawing.Point(0, 0);
            this.tlpVersand.Name = "tlpVersand";
            this.tlpVersand.RowCount = 3;
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVersand.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpVersand.Size = new System.Drawing.Size(283, 158);
            this.tlpVersand.TabIndex = 1;
            // 
            // lblVersandart
            // 
            this.lblVersandart.AutoSize = true;
            this.lblVersandart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersandart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVersandart.Location = new System.Drawing.Point(3, 0);
            this.lblVersandart.Name = "lblVersandart";
            this.lblVersandart.Size = new System.Drawing.Size(103, 27);
            this.lblVersandart.TabIndex = 4;
            this.lblVersandart.Text = "Standardversandart:";
            this.lblVersandart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbVersandart
            // 
            this.cbVersandart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersandart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersandart.FormattingEnabled = true;
            this.cbVersandart.Items.AddRange(new object[] {
            "DHL - Fulfillment - Asia-In",
            "DHL - Standard",
            "DPD",
            "Hermes"});
            this.cbVersandart.Location = new System.Drawing.Point(112, 3);
            this.cbVersandart.Name = "cbVersandart";
            this.cbVersandart.Size = new System.Drawing.Size(168, 21);
            this.cbVersandart.TabIndex = 2;
            // 
            // VersandView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpVersand);
            this.Name = "VersandView";
            this.Size = new System.Drawing.Size(283, 158);
            this.tlpVersand.ResumeLayout(false);
            this.tlpVersand.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
   }
}
