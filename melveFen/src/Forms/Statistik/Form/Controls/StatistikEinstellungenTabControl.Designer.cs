using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Statistik;

namespace melveFen.Forms.Statistik.Form.Controls;

public partial class StatistikEinstellungenTabControl
{
    private IContainer components;
    private cylatroStatistikTabControl tbEinstellungenControl;
    private TabPage tpAllgemein;
    private TabPage tpFilter;
    private ErrorProvider errorProvider1;
    private Label label1;
    private Label label2;

    protected override void Dispose(bool disposing)
    {
        if(disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        tbEinstellungenControl = new cylatroStatistikTabControl();
        tpAllgemein = new TabPage();
        tpFilter = new TabPage();
        errorProvider1 = new ErrorProvider(components);
        label1 = new Label();
        label2 = new Label();
        tbEinstellungenControl.SuspendLayout();
        tpAllgemein.SuspendLayout();
        tpFilter.SuspendLayout();
        ((ISupportInitialize)errorProvider1).BeginInit();
        SuspendLayout();
        // 
        // tbEinstellungenControl
        // 
        tbEinstellungenControl.Controls.Add(tpAllgemein);
        tbEinstellungenControl.Controls.Add(tpFilter);
        tbEinstellungenControl.Dock = DockStyle.Fill;
        tbEinstellungenControl.HoverColor = Color.Empty;
        tbEinstellungenControl.Location = new Point(0, 0);
        tbEinstellungenControl.Name = "tbEinstellungenControl";
        tbEinstellungenControl.SelectedColor = Color.Empty;
        tbEinstellungenControl.SelectedIndex = 0;
        tbEinstellungenControl.Size = new Size(430, 388);
        tbEinstellungenControl.TabIndex = 0;
        tbEinstellungenControl.TextColor = Color.Empty;
        tbEinstellungenControl.TextHoverColor = Color.Empty;
        tbEinstellungenControl.TextSelectedColor = Color.Empty;
        // 
        // tpAllgemein
        // 
        tpAllgemein.Controls.Add(label1);
        tpAllgemein.Location = new Point(4, 22);
        tpAllgemein.Name = "tpAllgemein";
        tpAllgemein.Padding = new Padding(3);
        tpAllgemein.Size = new Size(422, 362);
        tpAllgemein.TabIndex = 0;
        tpAllgemein.Text = "Allgemein";
        tpAllgemein.UseVisualStyleBackColor = true;
        // 
        // tpFilter
        // 
        tpFilter.Controls.Add(label2);
        tpFilter.Location = new Point(4, 22);
        tpFilter.Name = "tpFilter";
        tpFilter.Padding = new Padding(3);
        tpFilter.Size = new Size(422, 362);
        tpFilter.TabIndex = 1;
        tpFilter.Text = "Filter";
        tpFilter.UseVisualStyleBackColor = true;
        // 
        // errorProvider1
        // 
        errorProvider1.ContainerControl = this;
        // 
        // label1
        // 
        label1.Dock = DockStyle.Fill;
        label1.Location = new Point(3, 3);
        label1.Name = "label1";
        label1.Size = new Size(416, 356);
        label1.TabIndex = 0;
        label1.Text = "Es liegen keine Elemente zum Anzeigen vor.";
        label1.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // label2
        // 
        label2.Dock = DockStyle.Fill;
        label2.Location = new Point(3, 3);
        label2.Name = "label2";
        label2.Size = new Size(416, 356);
        label2.TabIndex = 1;
        label2.Text = "Es liegen keine Elemente zum Anzeigen vor.";
        label2.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // StatistikEinstellungenTabControl
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tbEinstellungenControl);
        Name = "StatistikEinstellungenTabControl";
        Size = new Size(430, 388);
        tbEinstellungenControl.ResumeLayout(false);
        tpAllgemein.ResumeLayout(false);
        tpFilter.ResumeLayout(false);
        ((ISupportInitialize)errorProvider1).EndInit();
        ResumeLayout(false);
    }
}
