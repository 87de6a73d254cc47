/*
 * Puts a view model into this WinForms control. Setting HostedControl wraps it in a factory-made
 * content control and places that as the child of the ElementHost that fills the control. Dispose
 * tears the host down and detaches its child before the base control is disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung;

[ToolboxItem(false)]
public partial class BeschreibungenHostControl : UserControl
{
    private IDeprecatedViewModel? _hostedControl = null;

    public BeschreibungenHostControl()
    {
        InitializeComponent();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IDeprecatedViewModel? HostedControl
    {
        get => _hostedControl;
        set
        {
            // Only a different instance, null included, rebuilds the content control. Setting the
            // current one again does nothing.
            if (!ReferenceEquals(_hostedControl, value))
            {
                _hostedControl = value;

                var contentControl = WawiKern.ContentControlFactory.CreateContentControlWithDevExpressTheme();
                contentControl.Content = value;

                wpfContentHost.Child = contentControl;
            }
        }
    }
        
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Runs whenever disposing, even when components is null.
            wpfContentHost.DisposeElementHost();
            wpfContentHost.Child = null;
            components?.Dispose();
        }
        base.Dispose(disposing);
    }
}
