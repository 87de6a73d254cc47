using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Forms
{
    partial class SCXBestellungenFilterControl
    {
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private ComboBox cbChannel;
        private ErrorProvider errorProvider;
        private privaNix.SearchTextBox tbSearch;
        private Button btnClear;
        private Button btnRefresh;
        private FlowLayoutPanel flowLayoutPanel1;
        private privaNix.AmazonZeitraumPicker zeitraumPicker1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            layoutPanel = new TableLayoutPanel();
            tbSearch = new privaNix.SearchTextBox();
            btnClear = new Button();
            cbChannel = new ComboBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnRefresh = new Button();
            zeitraumPicker1 = new privaNix.AmazonZeitraumPicker();
            errorProvider = new ErrorProvider(components);
            layoutPanel.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // layoutPanel
            // 
            layoutPanel.AutoSize = true;
            layoutPanel.ColumnCount = 8;
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle());
            layoutPanel.Controls.Add(tbSearch, 0, 1);
            layoutPanel.Controls.Add(btnClear, 5, 0);
            layoutPanel.Controls.Add(cbChannel, 0, 0);
            layoutPanel.Controls.Add(flowLayoutPanel1, 2, 0);
            layoutPanel.Controls.Add(zeitraumPicker1, 7, 0);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Margin = new Padding(4);
            layoutPanel.Name = "layoutPanel";
            layoutPanel.RowCount = 3;
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle());
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.Size = new System.Drawing.Size(1299, 135);
            layoutPanel.TabIndex = 0;
            // 
            // tbSearch
            // 
            tbSearch.CueText = "Suche...";
            tbSearch.Location = new System.Drawing.Point(4, 37);
            tbSearch.Margin = new Padding(4);
            tbSearch.Name = "tbSearch";
            tbSearch.Size = new System.Drawing.Size(265, 22);
            tbSearch.TabIndex = 3;
            tbSearch.Search += tbSearch_Search;
            // 
            // btnClear
            // 
            btnClear.BackColor = System.Drawing.SystemColors.Control;
            btnClear.Image = Properties.Resources.Abort;
            btnClear.Location = new System.Drawing.Point(312, 4);
            btnClear.Margin = new Padding(4);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(27, 25);
            btnClear.TabIndex = 2;
            btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // cbChannel
            // 
            cbChannel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbChannel.FormattingEnabled = true;
            cbChannel.Location = new System.Drawing.Point(4, 4);
            cbChannel.Margin = new Padding(4);
            cbChannel.Name = "cbChannel";
            cbChannel.Size = new System.Drawing.Size(265, 24);
            cbChannel.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnRefresh);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(273, 0);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(35, 33);
            flowLayoutPanel1.TabIndex = 7;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(4, 4);
            btnRefresh.Margin = new Padding(4);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(27, 25);
            btnRefresh.TabIndex = 3;
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // zeitraumPicker1
            // 
            zeitraumPicker1.Location = new System.Drawing.Point(1134, 5);
            zeitraumPicker1.Margin = new Padding(5);
            zeitraumPicker1.Modus = prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral.AmazonZeitraum.ZeitraumModus.Bestelldatum;
            zeitraumPicker1.Name = "zeitraumPicker1";
            layoutPanel.SetRowSpan(zeitraumPicker1, 3);
            zeitraumPicker1.Size = new System.Drawing.Size(160, 66);
            zeitraumPicker1.TabIndex = 8;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // SCXBestellungenFilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(layoutPanel);
            Margin = new Padding(4);
            Name = "SCXBestellungenFilterControl";
            Size = new System.Drawing.Size(1299, 135);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
