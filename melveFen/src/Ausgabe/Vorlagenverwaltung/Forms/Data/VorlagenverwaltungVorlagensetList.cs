using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Domain.Base.Collections;
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

/// <summary>
/// The template sets of the template management; it keeps what changed for the save, and one set of each type is the
/// default.
/// </summary>
internal sealed class VorlagenverwaltungVorlagensetList : BindingListDecorator<ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlagenset>, VorlagenverwaltungVorlagenset>, VorlagenverwaltungVorlagenset>, IChangeTrackingList<VorlagenverwaltungVorlagenset>, INotifyPropertyChanged
{
    public VorlagenverwaltungVorlagensetList(ChangeTrackingListDecorator<IList<VorlagenverwaltungVorlagenset>, VorlagenverwaltungVorlagenset> inner)
        : base(inner)
    {
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool HasChanged => Inner.HasChanged;

    public IEnumerable<VorlagenverwaltungVorlagenset> GetAddedItems() => Inner.GetAddedItems();

    public IEnumerable<VorlagenverwaltungVorlagenset> GetDeletedItems() => Inner.GetDeletedItems();

    public IEnumerable<VorlagenverwaltungVorlagenset> GetModifiedItems() => Inner.GetModifiedItems();

    /// <summary>Makes the set the default of its type; the type's other sets are no longer.</summary>
    public void SetDefault(VorlagenverwaltungVorlagenset vorlagenset)
    {
        foreach (VorlagenverwaltungVorlagenset andere in this.Where(item => item.Vorlagensettyp == vorlagenset.Vorlagensettyp))
        {
            andere.IstStandard = ReferenceEquals(andere, vorlagenset);
        }
    }

    /// <summary>Adds a new set, named "Neues Vorlagenset (n)" with the first number free among the sets of its type; the first set of a type is its default.</summary>
    public void Create(VorlagenverwaltungVorlagenset vorlagenset)
    {
        var namen = this.Where(item => item.Vorlagensettyp == vorlagenset.Vorlagensettyp).Select(item => item.Name).ToList();
        int nummer = 1;
        while (namen.Contains(string.Format(CoreAusgabeResources.VorlagenverwaltungVorlagensetList_Create_Neues_Vorlagenset___0_, nummer)))
        {
            nummer++;
        }

        vorlagenset.Name = string.Format(CoreAusgabeResources.VorlagenverwaltungVorlagensetList_Create_Neues_Vorlagenset___0_, nummer);
        vorlagenset.IstStandard = namen.Count == 0;
        Add(vorlagenset);
    }

    protected override void OnListChanged(ListChangedEventArgs e)
    {
        base.OnListChanged(e);
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanged)));
    }
}
