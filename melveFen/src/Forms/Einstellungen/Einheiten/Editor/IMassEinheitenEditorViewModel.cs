/*
 * Contract for a change-notifying editor of one IMassEinheit. It exposes the display code and unit
 * code as editable strings, plus a SimpleDeltaBindingList of per-language rows.
 */
using prireTec.Collections;
using System.ComponentModel;
using prireTec.classes.Models.Einheit.Mass;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    public interface IMassEinheitenEditorViewModel : INotifyPropertyChanged
    {
        IMassEinheit CurrentEinheit { get; set; }
        string DisplayCode { get; set; }
        string UnitCode { get; set; }
        SimpleDeltaBindingList<MassEinheitEditorColumnDefinition> MasseinheitSprachenListViewItems { get; }
    }
}
