/*
 * Wraps one platform oversell entry as a checkable list row, reading the entry's flag into Checked
 * once and writing each later change back to the entry.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;

namespace melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Lager;

internal sealed class ArtikelAllgemeinUeberverkaufVm : ObservableObject, IArtikelAllgemeinUeberverkaufVm,
    IListViewCheckableRow
{
    private readonly IArtikelPlattformUeberverkauf _ueberverkaufEntry;
    private bool _checked;

    public ArtikelAllgemeinUeberverkaufVm(IArtikelPlattformUeberverkauf ueberverkaufEntry)
    {
        _ueberverkaufEntry = ueberverkaufEntry;
        Plattform = ueberverkaufEntry.Name;
        // Assigned to the field rather than through Checked, so constructing the row does not
        // write back to the entry.
        _checked = ueberverkaufEntry.UeberverkaufMoeglich;
    }
    public bool Checked
    {
        get => _checked;
        set
        {
            SetField(ref _checked, value);
            // Toggling the row changes the wrapped entry itself.
            _ueberverkaufEntry.UeberverkaufMoeglich = value;
        }
    }
    public string Plattform { get; }
}
