/*
 * Embeds a themed WPF content control in a Windows Forms user control and shows the view model of
 * the assigned overview model. The designer part builds wpfHost, and the constructor places the
 * content control in it. Dispose releases the host and the designer components before the base
 * cleanup.
 */
using System.ComponentModel;
using System.Windows.Controls;
using melveFen.WawiKern;
using CYLATRO.WPF.Extensions;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonStornoAnfrageListe;

[ToolboxItem(false)]
public partial class AmazonAbgleichStornoAnfrage : System.Windows.Forms.UserControl
{
    private IMarktplatzverwaltungOverviewModel? _model;
    private readonly ContentControl _wpfContent;

    public AmazonAbgleichStornoAnfrage()
    {
        InitializeComponent();
        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        wpfHost.Child = _wpfContent;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IMarktplatzverwaltungOverviewModel? Model
    {
        get => _model;
        set
        {
            // An unchanged model is skipped, so setting the same instance again does not rebind
            // the content.
            if (!Equals(_model, value))
            {
                _model = value;
                // A null value clears the bound WPF content.
                _wpfContent.DataContext = value?.ViewModel;
                _wpfContent.Content = value?.ViewModel;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            wpfHost.DisposeElementHost();
            components?.Dispose();
        }

        base.Dispose(disposing);
    }
}
