using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Statistik;

namespace melveFen.Forms.Statistik.Form.Controls;

public partial class FilterGruppeControl
{
    private IContainer components;
    private ErrorProvider errorProvider1;
    private cylatroStatistikTabControl tabControl1;

    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        errorProvider1 = new ErrorProvider(components);
        tabControl1 = new cylatroStatistikTabControl();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // tabControl1
        // 
        tabControl1.Dock = DockStyle.Fill;
        tabControl1.Location = new Point(0, 0);
        tabControl1.Name = "tabControl1";
        tabControl1.SelectedIndex = 0;
        tabControl1.Size = new Size(433, 360);
        tabControl1.TabIndex = 0;
        // 
        // FilterGruppeControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tabControl1);
        Name = "FilterGruppeControl";
        Size = new Size(433, 360);
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
    }
}
