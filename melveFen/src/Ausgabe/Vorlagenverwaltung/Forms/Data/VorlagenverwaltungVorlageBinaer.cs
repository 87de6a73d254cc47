/*
 * Wraps an IVorlageBinaer for the template management list. Name and type are written through to
 * the wrapped object, and each write raises a change notice. The set it is listed under is kept
 * only in this wrapper. MarkDirty is for callers that changed the wrapped object directly: it
 * touches that object and reports the change.
 */
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>An attachment of the templates of a type, as the template management lists it.</summary>
internal sealed class VorlagenverwaltungVorlageBinaer : NotificationObject, IVorlagenverwaltungVorlageBinaer
{
    private VorlagenverwaltungVorlagenset _vorlagenset;

    public VorlagenverwaltungVorlageBinaer(IVorlageBinaer vorlageBinaer)
    {
        VorlageBinaer = vorlageBinaer;
    }

    public IVorlageBinaer VorlageBinaer { get; }

    [ListViewColumn("Name", Visibility = ListViewColumnVisibility.Always, FillsFreeSpace = true)]
    public string Name
    {
        get => VorlageBinaer.Name;
        set
        {
            VorlageBinaer.Name = value;
            OnPropertyChanged();
        }
    }

    public Vorlagensettyp Vorlagensettyp
    {
        get => VorlageBinaer.Vorlagensettyp;
        set
        {
            // A null type writes id 0 to the wrapped object; the getter reads the type back from
            // that object.
            VorlageBinaer.VorlagensettypId = value?.Id ?? 0;
            OnPropertyChanged();
        }
    }

    public VorlagenverwaltungVorlagenset Vorlagenset
    {
        get => _vorlagenset;
        set => Set(ref _vorlagenset, value);
    }

    /// <summary>
    /// The interface gets the same object as the public property.
    /// </summary>
    IVorlageBinaer IVorlagenverwaltungVorlageBinaer.VorlageBinaer => VorlageBinaer;

    /// <summary>Reports the attachment as changed, after its data was changed directly.</summary>
    public void MarkDirty()
    {
        VorlageBinaer.Touch();
        // The notice names the whole wrapped object, since the caller may have changed any part of
        // it.
        OnPropertyChanged(nameof(VorlageBinaer));
    }
}
