/*
 * Shows a WPF view inside a WinForms UserControl by way of an ElementHost that fills the control.
 * The constructor builds the host, then puts a themed ContentControl into it. Assigning Model
 * hands that model's ViewModel to the ContentControl as both DataContext and Content.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using melveFen.WawiKern;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonListers;

/// <summary>
/// WinForms host for the WPF view of the Amazon listings overview.
/// </summary>
public class AmazonListerControl : System.Windows.Forms.UserControl
{
    private IMarktplatzverwaltungAmazonListerOverviewModel? _model;
    private readonly ContentControl _wpfContent;
    private IContainer? components;
    private ElementHost wpfHost;

    public AmazonListerControl()
    {
        InitializeComponent();
        // Needs wpfHost, so this must run after InitializeComponent.
        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        wpfHost.Child = _wpfContent;
    }

    /// <summary>
    /// Hidden from designer serialization, so the form designer writes no code for this
    /// runtime-only value.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IMarktplatzverwaltungAmazonListerOverviewModel? Model
    {
        get => _model;
        set
        {
            // Reassigning an equal model does not rebind the view.
            if (!Equals(_model, value))
            {
                _model = value;
                // Setting null clears the view.
                _wpfContent.DataContext = value?.ViewModel;
                _wpfContent.Content     = value?.ViewModel;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Host and components are released only on explicit disposal; on the finalizer path only
        // the base class runs.
        if (disposing)
        {
            wpfHost.DisposeElementHost();
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Docks the host with Fill so the WPF view covers the whole control, with layout suspended
    /// while it is set up.
    /// </summary>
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
        Name = "AmazonListerControl";
        ResumeLayout(false);
    }
}
