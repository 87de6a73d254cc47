/*
 * Editor view model for free fields that adds the currently selected IFreifeld to the value-list
 * contract, along with lists of selectable IFeldTyp entries and named AttributAusgabeweg values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using static prireTec.classes.solsaTec.cylatroAttributBase;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder;

public interface IFreifeldEditorViewModel : IFreifeldWertlisteViewModel, INotifyPropertyChanged
{
    IFreifeld CurrentSelectedFreifeld { get; set; }
    List<IFeldTyp> SelectableFeldTypen { get; }
    List<KeyValuePair<string, AttributAusgabeweg>> SelectableAusgabewege { get; }
}
