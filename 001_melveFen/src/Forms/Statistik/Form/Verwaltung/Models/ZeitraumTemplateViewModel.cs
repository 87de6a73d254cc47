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
    public ZeitraumTemplateViewModel(BausteinZeitlicheEinschraenkung einschraenkung)
    {
        Einschraenkung = einschraenkung;
    }

    public BausteinZeitlicheEinschraenkung Einschraenkung { get; }

    public ZeitraumTemplateTyp ZeitraumTemplateTyp
    {
        get => Einschraenkung.ZeitraumTemplateTyp;
        set
        {
            Einschraenkung.ZeitraumTemplateTyp = value;
            OnPropertyChanged();
        }
    }

    public DynamischeTypen DynamischerTyp
    {
        get => Einschraenkung.DynamischerTyp;
        set
        {
            Einschraenkung.DynamischerTyp = value;
            OnPropertyChanged();
        }
    }

    public int DynamischeAnzahl
    {
        get => Einschraenkung.DynamischeAnzahl;
        set
        {
            Einschraenkung.DynamischeAnzahl = value;
            OnPropertyChanged();
        }
    }
}
