#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

partial class EndorsementControl
{
    private IContainer components;
    private GroupBox gbEndorsement;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lblEndorsementType;
    private ComboBox cbEndorsementType;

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
        gbEndorsement = new GroupBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        lblEndorsementType = new Label();
        cbEndorsementType = new ComboBox();
        ((ISupportInitialize)errorProvider1).BeginInit();
        gbEndorsement.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // gbEndorsement
        // 
        gbEndorsement.Controls.Add(tableLayoutPanel1);
        gbEndorsement.Dock = DockStyle.Fill;
        gbEndorsement.Location = new Point(0, 0);
        gbEndorsement.Margin = new Padding(2);
        gbEndorsement.Name = "gbEndorsement";
        gbEndorsement.Padding = new Padding(2);
        gbEndorsement.Size = new Size(200, 46);
        gbEndorsement.TabIndex = 13;
        gbEndorsement.TabStop = false;
        gbEndorsement.Text = "Vorausverfügung";
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(lblEndorsementType, 0, 0);
        tableLayoutPanel1.Controls.Add(cbEndorsementType, 1, 0);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(2, 15);
        tableLayoutPanel1.Margin = new Padding(2);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.Padding = new Padding(0, 2, 0, 0);
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new Size(196, 29);
        tableLayoutPanel1.TabIndex = 12;
        // 
        // lblEndorsementType
        // 
        lblEndorsementType.AutoSize = true;
        lblEndorsementType.Dock = DockStyle.Fill;
        lblEndorsementType.Location = new Point(2, 0);
        lblEndorsementType.Margin = new Padding(2, 0, 2, 0);
        lblEndorsementType.Name = "lblEndorsementType";
        lblEndorsementType.Size = new Size(23, 25);
        lblEndorsementType.TabIndex = 0;
        lblEndorsementType.Text = "Art:";
        lblEndorsementType.TextAlign = ContentAlignment.MiddleRight;
        // 
        // cbEndorsementType
        // 
        cbEndorsementType.Dock = DockStyle.Fill;
        cbEndorsementType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbEndorsementType.FormattingEnabled = true;
        cbEndorsementType.Location = new Point(29, 4);
        cbEndorsementType.Margin = new Padding(2);
        cbEndorsementType.Name = "cbEndorsementType";
        cbEndorsementType.Size = new Size(165, 21);
        cbEndorsementType.TabIndex = 1;
        // 
        // EndorsementControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gbEndorsement);
        Margin = new Padding(2);
        Name = "EndorsementControl";
        Size = new Size(200, 46);
        ((ISupportInitialize)errorProvider1).EndInit();
        gbEndorsement.ResumeLayout(false);
        gbEndorsement.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
    }
}
