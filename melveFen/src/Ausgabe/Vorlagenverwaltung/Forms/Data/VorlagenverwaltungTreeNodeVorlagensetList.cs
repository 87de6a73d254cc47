/*
 * Exposes the change-tracking list of tree nodes as a binding list. After every list change it
 * also reports Count as a changed property, so bindings to the number of nodes refresh when nodes
 * are added or removed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Domain.Base.Collections;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>The nodes of the types of template sets in the template management's tree.</summary>
internal sealed class VorlagenverwaltungTreeNodeVorlagensetList : BindingListDecorator<ChangeTrackingListDecorator<IList<VorlagenverwaltungTreeNodeVorlagenset>, VorlagenverwaltungTreeNodeVorlagenset>, VorlagenverwaltungTreeNodeVorlagenset>, INotifyPropertyChanged
{
    public VorlagenverwaltungTreeNodeVorlagensetList(ChangeTrackingListDecorator<IList<VorlagenverwaltungTreeNodeVorlagenset>, VorlagenverwaltungTreeNodeVorlagenset> inner)
        : base(inner)
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected override void OnListChanged(ListChangedEventArgs e)
    {
        base.OnListChanged(e);
        // Raised after the base has handled the change, so handlers already read the new Count.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
    }
}
