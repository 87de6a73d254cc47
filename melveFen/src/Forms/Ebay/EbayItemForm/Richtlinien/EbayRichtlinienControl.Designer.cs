using System.Windows.Forms;

namespace melveFen.Forms.Ebay.EbayItemForm.Richtlinien;

partial class EbayRichtlinienControl
{
    private System.ComponentModel.IContainer components;

    private TableLayoutPanel tlpMain;
    private GroupBox gbRuecknahme;
    private GroupBox gbKonformitaet;
    private ComboBox cmbRuecknahme;
    private FlowLayoutPanel flpKonformitaet;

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
        tlpMain = new TableLayoutPanel();
        gbRuecknahme = new GroupBox();
        cmbRuecknahme = new ComboBox();
        gbKonformitaet = new GroupBox();
        flpKonformitaet = new FlowLayoutPanel();
        tlpMain.SuspendLayout();
        gbRuecknahme.SuspendLayout();
        gbKonformitaet.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        tlpMain.AutoSize = true;
        tlpMain.ColumnCount = 2;
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpMain.Controls.Add(gbRuecknahme, 1, 0);
        tlpMain.Controls.Add(gbKonformitaet, 0, 0);
        tlpMain.Dock = DockStyle.Fill;
        tlpMain.Location = new Point(0, 0);
        tlpMain.Name = "tlpMain";
        tlpMain.RowCount = 2;
        tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpMain.RowStyles.Add(new RowStyle());
        tlpMain.Size = new Size(600, 400);
        tlpMain.TabIndex = 0;
        // 
        // gbRuecknahme
        // 
        gbRuecknahme.AutoSize = true;
        gbRuecknahme.Controls.Add(cmbRuecknahme);
        gbRuecknahme.Dock = DockStyle.Fill;
        gbRuecknahme.Location = new Point(303, 3);
        gbRuecknahme.Name = "gbRuecknahme";
        gbRuecknahme.Size = new Size(294, 394);
        gbRuecknahme.TabIndex = 1;
        gbRuecknahme.TabStop = false;
        gbRuecknahme.Text = "Rücknahme";
        // 
        // cmbRuecknahme
        // 
        cmbRuecknahme.Dock = DockStyle.Fill;
        cmbRuecknahme.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbRuecknahme.FormattingEnabled = true;
        cmbRuecknahme.Location = new Point(3, 16);
        cmbRuecknahme.Name = "cmbRuecknahme";
        cmbRuecknahme.Size = new Size(288, 21);
        cmbRuecknahme.TabIndex = 0;
        // 
        // gbKonformitaet
        // 
        gbKonformitaet.AutoSize = true;
        gbKonformitaet.Controls.Add(flpKonformitaet);
        gbKonformitaet.Dock = DockStyle.Fill;
        gbKonformitaet.Location = new Point(3, 3);
        gbKonformitaet.Name = "gbKonformitaet";
        gbKonformitaet.Size = new Size(294, 394);
        gbKonformitaet.TabIndex = 0;
        gbKonformitaet.TabStop = false;
        gbKonformitaet.Text = "Konformitätsrichtlinien";
        // 
        // flpKonformitaet
        // 
        flpKonformitaet.AutoScroll = true;
        flpKonformitaet.AutoSize = true;
        flpKonformitaet.Dock = DockStyle.Fill;
        flpKonformitaet.FlowDirection = FlowDirection.TopDown;
        flpKonformitaet.Location = new Point(3, 16);
        flpKonformitaet.Name = "flpKonformitaet";
        flpKonformitaet.Size = new Size(288, 375);
        flpKonformitaet.TabIndex = 0;
        flpKonformitaet.WrapContents = false;
        // 
        // EbayRichtlinienControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        Controls.Add(tlpMain);
        MinimumSize = new Size(600, 400);
        Name = "EbayRichtlinienControl";
        Size = new Size(600, 400);
        tlpMain.ResumeLayout(false);
        tlpMain.PerformLayout();
        gbRuecknahme.ResumeLayout(false);
        gbKonformitaet.ResumeLayout(false);
        gbKonformitaet.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
