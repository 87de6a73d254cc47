using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Zeitraeume.Dynamisch;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ZeitraumTemplates;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// The period of a template as the settings' period box and period control show it; changes go to the template.
/// </summary>
public class ZeitraumTemplateViewModel : NotificationObject
{
    private readonly BausteinZeitlicheEinschraenkung _einschraenkung;

    public ZeitraumTemplateViewModel(BausteinZeitlicheEinschraenkung einschraenkung)
    {
        _einschraenkung = einschraenkung;
    }

    public ZeitraumTemplateTyp ZeitraumTemplateTyp
    {
        get => _einschraenkung.ZeitraumTemplateTyp;
        set
        {
            _einschraenkung.ZeitraumTemplateTyp = value;
            OnPropertyChanged();
        }
    }

    public DynamischeTypen DynamischerTyp
    {
        get => _einschraenkung.DynamischerTyp;
        set
        {
            _einschraenkung.DynamischerTyp = value;
            OnPropertyChanged();
        }
    }

    public int DynamischeAnzahl
    {
        get => _einschraenkung.DynamischeAnzahl;
        set
        {
            _einschraenkung.DynamischeAnzahl = value;
            OnPropertyChanged();
        }
    }
}
