using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonStornoAnfrageListe;

partial class AmazonAbgleichStornoAnfrage
{
    private IContainer? components;
    private ElementHost wpfHost;

    private void InitializeComponent()
    {
        wpfHost = new ElementHost();
        SuspendLayout();
        wpfHost.Dock = DockStyle.Fill;
        wpfHost.Location = new Point(0, 0);
        wpfHost.Name = "wpfHost";
        wpfHost.Size = new Size(150, 150);
        wpfHost.TabIndex = 0;
        wpfHost.Text = "elementHost";
        wpfHost.Child = null;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(wpfHost);
        Name = "ScxZuAktualisierendeStornos";
        ResumeLayout(false);
    }
}
