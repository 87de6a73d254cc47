/*
 * Internal contract for the Verkaufseinheit selector view. It carries a settable
 * IVerkaufsEinheitSelectorViewModel and exposes actions to request a new unit, delete an IEinheit
 * and report selection changes.
 */
using prireTec.classes.Models.Einheit;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    internal interface IVerkaufsEinheitenSelectorView
    {
        IVerkaufsEinheitSelectorViewModel ViewModel { get; set; }
        SimpleAction ActionRequestAddNewVerkaufsEinheit { get; }
        cylatroAction<IEinheit> ActionDeleteVerkaufsEinheit { get; }
        cylatroAction<VerkaufsEinheitenSelectorColumnDefinition> ActionSelectedItemsChanged { get; }
    }
}
