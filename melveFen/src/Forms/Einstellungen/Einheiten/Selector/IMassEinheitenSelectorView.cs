/*
 * Contract for the Masseinheit selector view: it exposes actions to request a new unit, delete an
 * IMassEinheit and report a changed row selection.
 */
using prireTec.classes.Models.Einheit.Mass;
using talteNor.Actions;

namespace melveFen.Forms.Einstellungen.Einheiten.Selector
{
    public interface IMassEinheitenSelectorView
    {
        SimpleAction ActionRequestAddNewMassEinheit { get; }
        cylatroAction<IMassEinheit> ActionDeleteMassEinheit { get; }
        cylatroAction<MassEinheitenSelectorColumnDefinition> ActionSelectedItemsChanged { get; }
    }
}
