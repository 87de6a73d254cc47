using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Waage.Controls;

partial class ScaleInterface
{
    private System.ComponentModel.IContainer components;

    private Label lblInterface;
    private Label lblBaudrate;
    private Label lblDataBit;
    private Label lblStopBit;
    private Label lblParity;
    private Label LblHandshake;
    private TableLayoutPanel tlpScaleInterface;
    private ComboBox cbInterface;
    private ComboBox cbBaudrate;
    private ComboBox cbDatabit;
    private ComboBox cbStopbit;
    private ComboBox cbParity;
    private ComboBox cbHandshake;
    private ErrorProvider errorProvider1;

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
        this.components = new System.ComponentModel.Container();
        this.lblInterface = new Label();
        this.lblBaudrate = new Label();
        this.lblDataBit = new Label();
        this.lblStopBit = new Label();
        this.lblParity = new Label();
        this.LblHandshake = new Label();
        this.tlpScaleInterface = new TableLayoutPanel();
        this.cbInterface = new ComboBox();
        this.cbBaudrate = new ComboBox();
        this.cbDatabit = new ComboBox();
        this.cbStopbit = new ComboBox();
        this.cbParity = new ComboBox();
        this.cbHandshake = new ComboBox();
        this.errorProvider1 = new ErrorProvider(this.components);
        this.tlpScaleInterface.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
        this.SuspendLayout();
        // 
        // lblInterface
        // 
        this.lblInterface.AutoSize = true;
        this.lblInterface.Dock = DockStyle.Fill;
        this.lblInterface.Location = new Point(52, 20);
        this.lblInterface.Name = "lblInterface";
        this.lblInterface.Size = new Size(84, 31);
        this.lblInterface.TabIndex = 0;
        this.lblInterface.Text = "Schnittstelle";
        this.lblInterface.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblBaudrate
        // 
        this.lblBaudrate.AutoSize = true;
        this.lblBaudrate.Dock = DockStyle.Fill;
        this.lblBaudrate.Location = new Point(52, 51);
        this.lblBaudrate.Name = "lblBaudrate";
        this.lblBaudrate.Size = new Size(84, 31);
        this.lblBaudrate.TabIndex = 1;
        this.lblBaudrate.Text = "Baudrate";
        this.lblBaudrate.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblDataBit
        // 
        this.lblDataBit.AutoSize = true;
        this.lblDataBit.Dock = DockStyle.Fill;
        this.lblDataBit.Location = new Point(52, 82);
        this.lblDataBit.Name = "lblDataBit";
        this.lblDataBit.Size = new Size(84, 31);
        this.lblDataBit.TabIndex = 2;
        this.lblDataBit.Text = "Datenbits";
        this.lblDataBit.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblStopBit
        // 
        this.lblStopBit.AutoSize = true;
        this.lblStopBit.Dock = DockStyle.Fill;
        this.lblStopBit.Location = new Point(52, 113);
        this.lblStopBit.Name = "lblStopBit";
        this.lblStopBit.Size = new Size(84, 30);
        this.lblStopBit.TabIndex = 3;
        this.lblStopBit.Text = "Stopbits";
        this.lblStopBit.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblParity
        // 
        this.lblParity.AutoSize = true;
        this.lblParity.Dock = DockStyle.Fill;
        this.lblParity.Location = new Point(52, 143);
        this.lblParity.Name = "lblParity";
        this.lblParity.Size = new Size(84, 30);
        this.lblParity.TabIndex = 4;
        this.lblParity.Text = "Parität";
        this.lblParity.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // LblHandshake
        // 
        this.LblHandshake.AutoSize = true;
        this.LblHandshake.Dock = DockStyle.Fill;
        this.LblHandshake.Location = new Point(52, 173);
        this.LblHandshake.Name = "LblHandshake";
        this.LblHandshake.Size = new Size(84, 30);
        this.LblHandshake.TabIndex = 5;
        this.LblHandshake.Text = "Steuerung";
        this.LblHandshake.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // tlpScaleInterface
        // 
        this.tlpScaleInterface.AutoSize = true;
        this.tlpScaleInterface.ColumnCount = 4;
        this.tlpScaleInterface.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        this.tlpScaleInterface.ColumnStyles.Add(new ColumnStyle());
        this.tlpScaleInterface.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
        this.tlpScaleInterface.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
        this.tlpScaleInterface.Controls.Add(this.LblHandshake, 1, 6);
        this.tlpScaleInterface.Controls.Add(this.lblInterface, 1, 1);
        this.tlpScaleInterface.Controls.Add(this.lblParity, 1, 5);
        this.tlpScaleInterface.Controls.Add(this.lblBaudrate, 1, 2);
        this.tlpScaleInterface.Controls.Add(this.lblStopBit, 1, 4);
        this.tlpScaleInterface.Controls.Add(this.lblDataBit, 1, 3);
        this.tlpScaleInterface.Controls.Add(this.cbInterface, 2, 1);
        this.tlpScaleInterface.Controls.Add(this.cbBaudrate, 2, 2);
        this.tlpScaleInterface.Controls.Add(this.cbDatabit, 2, 3);
        this.tlpScaleInterface.Controls.Add(this.cbStopbit, 2, 4);
        this.tlpScaleInterface.Controls.Add(this.cbParity, 2, 5);
        this.tlpScaleInterface.Controls.Add(this.cbHandshake, 2, 6);
        this.tlpScaleInterface.Dock = DockStyle.Fill;
        this.tlpScaleInterface.Location = new Point(0, 0);
        this.tlpScaleInterface.Name = "tlpScaleInterface";
        this.tlpScaleInterface.RowCount = 8;
        this.tlpScaleInterface.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle());
        this.tlpScaleInterface.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tlpScaleInterface.Size = new Size(307, 224);
        this.tlpScaleInterface.TabIndex = 2;
        // 
        // cbInterface
        // 
        this.cbInterface.CausesValidation = false;
        this.cbInterface.Dock = DockStyle.Fill;
        this.cbInterface.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbInterface.Location = new Point(142, 23);
        this.cbInterface.Name = "cbInterface";
        this.cbInterface.Size = new Size(141, 24);
        this.cbInterface.TabIndex = 1;
        this.cbInterface.TextUpdate += new System.EventHandler(this.InterfaceCB_TextUpdate);
        this.cbInterface.TextChanged += new System.EventHandler(this.InterfaceCB_TextUpdate);
        // 
        // cbBaudrate
        // 
        this.cbBaudrate.CausesValidation = false;
        this.cbBaudrate.Dock = DockStyle.Fill;
        this.cbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbBaudrate.Location = new Point(142, 54);
        this.cbBaudrate.Name = "cbBaudrate";
        this.cbBaudrate.Size = new Size(141, 24);
        this.cbBaudrate.TabIndex = 2;
        this.cbBaudrate.TextUpdate += new System.EventHandler(this.BaudrateCB_TextUpdate);
        this.cbBaudrate.TextChanged += new System.EventHandler(this.BaudrateCB_TextUpdate);
        // 
        // cbDatabit
        // 
        this.cbDatabit.Dock = DockStyle.Fill;
        this.cbDatabit.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbDatabit.FormattingEnabled = true;
        this.cbDatabit.Location = new Point(142, 85);
        this.cbDatabit.Name = "cbDatabit";
        this.cbDatabit.Size = new Size(141, 24);
        this.cbDatabit.TabIndex = 3;
        // 
        // cbStopbit
        // 
        this.cbStopbit.Dock = DockStyle.Fill;
        this.cbStopbit.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbStopbit.FormattingEnabled = true;
        this.cbStopbit.Location = new Point(142, 116);
        this.cbStopbit.Name = "cbStopbit";
        this.cbStopbit.Size = new Size(141, 24);
        this.cbStopbit.TabIndex = 4;
        // 
        // cbParity
        // 
        this.cbParity.Dock = DockStyle.Fill;
        this.cbParity.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbParity.FormattingEnabled = true;
        this.cbParity.Location = new Point(142, 146);
        this.cbParity.Name = "cbParity";
        this.cbParity.Size = new Size(141, 24);
        this.cbParity.TabIndex = 5;
        // 
        // cbHandshake
        // 
        this.cbHandshake.Dock = DockStyle.Fill;
        this.cbHandshake.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbHandshake.FormattingEnabled = true;
        this.cbHandshake.Location = new Point(142, 176);
        this.cbHandshake.Name = "cbHandshake";
        this.cbHandshake.Size = new Size(141, 24);
        this.cbHandshake.TabIndex = 6;
        // 
        // errorProvider1
        // 
        this.errorProvider1.ContainerControl = this;
        // 
        // ScaleInterface
        // 
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.tlpScaleInterface);
        this.Name = "ScaleInterface";
        this.Size = new Size(307, 224);
        this.tlpScaleInterface.ResumeLayout(false);
        this.tlpScaleInterface.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
