/*
 * A fixed, always-on-top tool window without a control box shows a header, a status text and a
 * progress bar. The code that creates it updates these through the public properties. The cancel
 * button does not close the window but raises ProgressbarAbortClick, leaving the reaction to
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;

namespace talteNor
{
    [ToolboxItem(false)]
    internal class cylatroProgressbarForm : cylatroForm.cylatroForm
    {
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private privaNix.cylatroDialogHeader dhProgressbar;
        private Panel pnFooter;
        private Button btnClose;
        private GroupBox gbProgressbarStatus;
        private Label lblStatusText;
        private ProgressBar progressBar1;

        public cylatroProgressbarForm()
        {
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(cylatroProgressbarForm));
            this.tlpMain = new TableLayoutPanel();
            this.dhProgressbar = new privaNix.cylatroDialogHeader();
            this.pnFooter = new Panel();
            this.btnClose = new Button();
            this.gbProgressbarStatus = new GroupBox();
            this.lblStatusText = new Label();
            this.progressBar1 = new ProgressBar();
            this.tlpMain.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.gbProgressbarStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.dhProgressbar, 0, 0);
            this.tlpMain.Controls.Add(this.pnFooter, 0, 2);
            this.tlpMain.Controls.Add(this.gbProgressbarStatus, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle());
            this.tlpMain.Size = new Size(558, 168);
            this.tlpMain.TabIndex = 0;
            // 
            // dhProgressbar
            // 
            this.dhProgressbar.BackColor = Color.White;
            this.dhProgressbar.Description = "Dient zur Anzeige des Status";
            this.dhProgressbar.Dock = DockStyle.Fill;
            this.dhProgressbar.HelpImage = null;
            this.dhProgressbar.HelpText = "";
            this.dhProgressbar.HelpUrl = "";
            this.dhProgressbar.Location = new Point(3, 3);
            this.dhProgressbar.Name = "dhProgressbar";
            this.dhProgressbar.Size = new Size(552, 44);
            this.dhProgressbar.TabIndex = 0;
            this.dhProgressbar.Text = "Statusanzeige";
            this.dhProgressbar.TextImage = (Image)resources.GetObject("dhProgressbar.TextImage");
            this.dhProgressbar.TextResourceName = "";
            // 
            // pnFooter
            // 
            this.pnFooter.AutoSize = true;
            this.pnFooter.Controls.Add(this.btnClose);
            this.pnFooter.Dock = DockStyle.Fill;
            this.pnFooter.Location = new Point(3, 136);
            this.pnFooter.Name = "pnFooter";
            this.pnFooter.Size = new Size(552, 29);
            this.pnFooter.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.BackColor = SystemColors.Control;
            this.btnClose.Image = (Image)resources.GetObject("btnClose.Image");
            this.btnClose.ImageAlign = ContentAlignment.BottomLeft;
            this.btnClose.Location = new Point(462, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Abbrechen";
            this.btnClose.TextAlign = ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // gbProgressbarStatus
            // 
            this.gbProgressbarStatus.Controls.Add(this.lblStatusText);
            this.gbProgressbarStatus.Controls.Add(this.progressBar1);
            this.gbProgressbarStatus.Dock = DockStyle.Fill;
            this.gbProgressbarStatus.Location = new Point(3, 53);
            this.gbProgressbarStatus.Name = "gbProgressbarStatus";
            this.gbProgressbarStatus.Size = new Size(552, 77);
            this.gbProgressbarStatus.TabIndex = 4;
            this.gbProgressbarStatus.TabStop = false;
            this.gbProgressbarStatus.Text = "Status";
            // 
            // lblStatusText
            // 
            this.lblStatusText.AutoSize = true;
            this.lblStatusText.Location = new Point(7, 16);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new Size(96, 13);
            this.lblStatusText.TabIndex = 1;
            this.lblStatusText.Text = "Verarbeite Daten...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(10, 35);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(533, 30);
            this.progressBar1.TabIndex = 0;
            // 
            // cylatroProgressbarForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(558, 168);
            this.ControlBox = false;
            this.Controls.Add(this.tlpMain);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cylatroProgressbarForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Statusanzeige";
            this.TopMost = true;
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.pnFooter.ResumeLayout(false);
            this.gbProgressbarStatus.ResumeLayout(false);
            this.gbProgressbarStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        //Form Properties, damit Instanziierender die Property setzen kann
        public int Progress
        {
            get => progressBar1.Value;
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum,
            // which stay at their defaults of 0 and 100 here.
            set => progressBar1.Value = value;
        }
        public string Status
        {
            get => lblStatusText.Text;
            set => lblStatusText.Text = value;
        }

        public new string Title
        {
            get => Text;
            // Sets the window caption and the header text to the same value; the getter reads the
            // caption.
            set => Text = dhProgressbar.Text = value;
        }

        public string Description
        {
            get => dhProgressbar.Description;
            set => dhProgressbar.Description = value;
        }

        public bool ShowCancelButton
        {
            get => btnClose.Visible;
            set => btnClose.Visible = value;
        }
        public string HelpUrl
        {
            get => this.dhProgressbar.HelpUrl;
            set => this.dhProgressbar.HelpUrl = value;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click has no effect.
            ProgressbarAbortClick?.Invoke(this, new EventArgs());
        }

        public event ProgressbarAbortClickEventHandler ProgressbarAbortClick;
    }
}
