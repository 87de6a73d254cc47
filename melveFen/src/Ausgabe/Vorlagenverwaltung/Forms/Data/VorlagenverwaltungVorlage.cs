using System.ComponentModel;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// A template as the template management lists it: its name and filters, the set it belongs to. A change is reported
/// (<see cref="INotifyPropertyChanged.PropertyChanged"/>), so that the tracking list writes it through.
/// </summary>
internal sealed class VorlagenverwaltungVorlage : NotificationObject, IVorlagenverwaltungVorlage
{
    public VorlagenverwaltungVorlage(IVorlage vorlage)
    {
        Vorlage = vorlage;
    }

    public IVorlage Vorlage { get; }

    [ListViewColumn("Name", Visibility = ListViewColumnVisibility.Always, FillsFreeSpace = true, DisplayIndex = 0)]
    public string Name
    {
        get => Vorlage.Name;
        set
        {
            if (Vorlage.Name == value)
            {
                return;
            }

            Vorlage.Name = value;
            Vorlage.Touch();
            OnPropertyChanged();
        }
    }

    [ListViewColumn("Firma", DisplayIndex = 1)]
    public string Firma => Vorlagenset?.Filter.GetFirma(Vorlage.FirmaId).Name;

    [ListViewColumn("Sprache", DisplayIndex = 2)]
    public string Sprache => Vorlagenset?.Filter.GetSprache(Vorlage.SpracheId).Name;

    [ListViewColumn("Kundengruppe", DisplayIndex = 3)]
    public string Kundengruppe => Vorlagenset?.Filter.GetKundengruppe(Vorlage.KundengruppeId).Name;

    [ListViewColumn("Plattform", DisplayIndex = 4)]
    public string Plattform => Vorlagenset?.Filter.GetPlattform(Vorlage.PlattformId).Name;

    [ListViewColumn("Warenlager", DisplayIndex = 5)]
    public string Warenlager => Vorlagenset?.Filter.GetWarenlager(Vorlage.WarenlagerId).Name;

    [ListViewColumn("Lieferant", DisplayIndex = 6)]
    public string Lieferant => Vorlagenset?.Filter.GetLieferant(Vorlage.LieferantId).Name;

    [ListViewColumn("Versandart", DisplayIndex = 7)]
    public string Versandart => Vorlagenset?.Filter.GetVersandart(Vorlage.VersandartId).Name;

    [ListViewColumn("Mahnstufe", DisplayIndex = 8)]
    public string Mahnstufe => Vorlagenset?.Filter.GetMahnstufe(Vorlage.Mahnstufe ?? string.Empty).Name;

    public Vorlagentypen Vorlagentyp => Vorlage.Vorlagentyp;

    /// <summary>
    /// The set the template belongs to; null until a set takes it. Not a change of the template: saving writes a
    /// template whose set changed (its stored set differs).
    /// </summary>
    public VorlagenverwaltungVorlagenset Vorlagenset { get; set; }

    IVorlage IVorlagenverwaltungVorlage.Vorlage => Vorlage;

    /// <summary>Reports the template as changed, after its parts were changed directly.</summary>
    public void MarkDirty()
    {
        OnPropertyChanged(nameof(Vorlage));
    }
}
