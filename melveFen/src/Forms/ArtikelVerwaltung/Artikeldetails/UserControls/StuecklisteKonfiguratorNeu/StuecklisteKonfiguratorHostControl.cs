/*
 * Shows an assigned view model in a docked ElementHost. Each new assignment builds a fresh themed
 * ContentControl that holds it as Content and replaces the host's child. Dispose clears that child
 * before releasing the designer components.
 */
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.WPF.Extensions;
using melveFen.WawiKern;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.StuecklisteKonfiguratorNeu;

[ToolboxItem(false)]
public class StuecklisteKonfiguratorHostControl : System.Windows.Forms.UserControl
{
    private IDeprecatedViewModel _hostedControl;
    private IContainer components;
    private ElementHost wpfContentHost;

    public StuecklisteKonfiguratorHostControl()
    {
        InitializeComponent();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IDeprecatedViewModel HostedControl
    {
        get => _hostedControl;
        set
        {
            // This is a reference check, so assigning the same object again keeps the current
            // control instead of creating another.
            if (ReferenceEquals(_hostedControl, value))
                return;

            _hostedControl = value;

            // A new control is made on every change, null included, and only its Content is set;
            // DataContext is not assigned here.
            var contentControl = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            contentControl.Content = value;

            // WPF-Host
            wpfContentHost.Child = contentControl;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Host-Child entfernen und ggf. disposen
            wpfContentHost.DisposeElementHost();
            wpfContentHost.Child = null;
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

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
        Name = "StuecklisteKonfiguratorHostControl";
        ResumeLayout(false);
    }
}
