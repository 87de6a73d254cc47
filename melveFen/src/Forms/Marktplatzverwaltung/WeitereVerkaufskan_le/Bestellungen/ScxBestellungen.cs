/*
 * Windows Forms control wrapping a WPF view: the ElementHost that fills it gets a themed content
 * control from the factory as child. When Model changes, the model's ViewModel becomes that
 * control's DataContext and Content, and a null model leaves both null.
 */
using System.ComponentModel;
using System.Windows.Controls;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;
using melveFen.WawiKern;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen;

[ToolboxItem(false)]
public partial class ScxBestellungen : System.Windows.Forms.UserControl
{
    private IMarktplatzverwaltungScxOverviewModel? _model;

    private readonly ContentControl _wpfContent;

    public ScxBestellungen()
    {
        InitializeComponent();

        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        // Relies on wpfHost, which exists only after InitializeComponent.
        wpfHost.Child = _wpfContent;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IMarktplatzverwaltungScxOverviewModel? Model
    {
        get => _model;
        set
        {
            // Reassigning an equal model does nothing, so the current WPF content stays in place.
            if (Equals(_model, value) == false)
            {
                _model = value;
                _wpfContent.DataContext = value?.ViewModel;
                _wpfContent.Content = value?.ViewModel;
            }
        }
    }
}
