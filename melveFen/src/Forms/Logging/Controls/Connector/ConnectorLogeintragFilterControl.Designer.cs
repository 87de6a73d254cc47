using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Properties;

#nullable enable
namespace melveFen.Forms.Logging.Controls.Connector
{
    partial class ConnectorLogeintragFilterControl : cylatroUserControl
    {
        #region Windows Form Designer generated code

        private IContainer components;
        
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///  <see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false"/>.
        /// </param>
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
            components = new Container();
            
            errorProvider1 = new ErrorProvider(components);
            btnDeleteFilters = new Button();
            stbText = new SearchTextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            cmbKonten = new ComboBox();
            cmbSchweregrad = new ComboBox();
            btnRefresh = new Button();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.AutoSize = true;
            btnDeleteFilters.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnDeleteFilters.BackColor = SystemColors.Control;
            btnDeleteFilters.Dock = DockStyle.Fill;
            btnDeleteFilters.Image = Properties.Resources.Abort;
            btnDeleteFilters.Location = new Point(1052, 4);
            btnDeleteFilters.Margin = new Padding(4);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new Size(22, 24);
            btnDeleteFilters.TabIndex = 4;
            btnDeleteFilters.TextAlign = ContentAlignment.MiddleRight;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // stbText
            // 
            stbText.CueText = "Meldungstext";
            stbText.Dock = DockStyle.Fill;
            stbText.Location = new Point(4, 4);
            stbText.Margin = new Padding(4);
            stbText.Name = "stbText";
            stbText.Size = new Size(332, 22);
            stbText.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 10;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(stbText, 0, 0);
            tableLayoutPanel1.Controls.Add(btnDeleteFilters, 7, 0);
            tableLayoutPanel1.Controls.Add(cmbKonten, 1, 0);
            tableLayoutPanel1.Controls.Add(cmbSchweregrad, 2, 0);
            tableLayoutPanel1.Controls.Add(btnRefresh, 6, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(1505, 102);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // cmbKonten
            // 
            cmbKonten.Dock = DockStyle.Fill;
            cmbKonten.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKonten.FormattingEnabled = true;
            cmbKonten.Location = new Point(344, 4);
            cmbKonten.Margin = new Padding(4);
            cmbKonten.Name = "cmbKonten";
            cmbKonten.Size = new Size(332, 24);
            cmbKonten.TabIndex = 8;
            // 
            // cmbSchweregrad
            // 
            cmbSchweregrad.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSchweregrad.DropDownWidth = 250;
            cmbSchweregrad.FormattingEnabled = true;
            cmbSchweregrad.Location = new Point(684, 4);
            cmbSchweregrad.Margin = new Padding(4);
            cmbSchweregrad.Name = "cmbSchweregrad";
            cmbSchweregrad.Size = new Size(332, 24);
            cmbSchweregrad.TabIndex = 9;
            // 
            // btnRefresh
            // 
            btnRefresh.AutoSize = true;
            btnRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRefresh.Dock = DockStyle.Fill;
            btnRefresh.Image = Properties.Resources.refresh;
            btnRefresh.Location = new Point(1023, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(22, 26);
            btnRefresh.TabIndex = 10;
            btnRefresh.UseVisualStyleBackColor = true;
            // 
            // ConnectorLogeintragFilterControl
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(4);
            Name = "ConnectorLogeintragFilterControl";
            Size = new Size(1505, 102);
            ((ISupportInitialize)errorProvider1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        
        #endregion

        private ErrorProvider errorProvider1;
        private TableLayoutPanel tableLayoutPanel1;
        private SearchTextBox stbText;
        private Button btnDeleteFilters;
        private ComboBox cmbKonten;
        private ComboBox cmbSchweregrad;
        private Button btnRefresh;
    }
}
