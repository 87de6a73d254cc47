/*
 * Contract for a change-notifying editor of one IEinheit. It exposes the unit code, a
 * SimpleDeltaBindingList of per-language rows, and a read-only SimpleAction for the
 * length-exceeded case.
 */
using talteNor.Actions;
using prireTec;
using prireTec.classes.Models.Einheit;
using prireTec.Collections;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.Einheiten.Editor
{
    public interface IVerkaufsEinheitEditorViewModel : INotifyPropertyChanged
    {
        IEinheit CurrentEinheit { get; set; }
        string UnitCode { get; set; }
        SimpleDeltaBindingList<VerkaufsEinheitEditorColumnDefinition> VerkaufseinheitSprachenListViewItems { get; }
        SimpleAction VerkaufseinheitenLenghtExceeded { get; }
    }
}
