using System.ComponentModel;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;

partial class BeschreibungenHostControl
{
    private IContainer components = null;
    private ElementHost wpfContentHost;
        
    private void InitializeComponent()
    {
        wpfContentHost = new ElementHost();
        SuspendLayout();
        wpfContentHost.Dock = System.Windows.Forms.DockStyle.Fill;
        wpfContentHost.Location = new System.Drawing.Point(0, 0);
        wpfContentHost.Name = "wpfContentHost";
        wpfContentHost.Size = new System.Drawing.Size(150, 150);
        wpfContentHost.TabIndex = 0;
        wpfContentHost.Text = "elementHost1";
        wpfContentHost.Child = null;
            
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(wpfContentHost);
        Name = "VariationsKombinationenHostControl";
        ResumeLayout(false);
    }
}
