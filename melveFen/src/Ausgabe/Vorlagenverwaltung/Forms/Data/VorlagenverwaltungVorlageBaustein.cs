/*
 * Wraps an IVorlageBaustein for the template management's lists. Name and Vorlagensettyp write
 * straight through to the wrapped block and raise PropertyChanged. Vorlagenset is held only in
 * this wrapper.
 */
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>A building block of the templates of a type, as the template management lists it.</summary>
internal sealed class VorlagenverwaltungVorlageBaustein : NotificationObject, IVorlagenverwaltungVorlageBaustein
{
    private VorlagenverwaltungVorlagenset _vorlagenset;

    public VorlagenverwaltungVorlageBaustein(IVorlageBaustein vorlageBaustein)
    {
        VorlageBaustein = vorlageBaustein;
    }

    public IVorlageBaustein VorlageBaustein { get; }

    [ListViewColumn("Name", Visibility = ListViewColumnVisibility.Always, FillsFreeSpace = true)]
    public string Name
    {
        get => VorlageBaustein.Name;
        set
        {
            // Raises PropertyChanged even when the name is unchanged, unlike the template
            // wrapper's Name, which skips equal values.
            VorlageBaustein.Name = value;
            OnPropertyChanged();
        }
    }

    public Vorlagensettyp Vorlagensettyp
    {
        get => VorlageBaustein.Vorlagensettyp;
        set
        {
            // Only the id is stored, and a null type becomes id 0. The getter returns the block's
            // own Vorlagensettyp, not the object assigned here.
            VorlageBaustein.VorlagensettypId = value?.Id ?? 0;
            OnPropertyChanged();
        }
    }

    public VorlagenverwaltungVorlagenset Vorlagenset
    {
        get => _vorlagenset;
        set => Set(ref _vorlagenset, value);
    }

    IVorlageBaustein IVorlagenverwaltungVorlageBaustein.VorlageBaustein => VorlageBaustein;
}
