/*
 * Group selector view model contract that combines change notification, property notification and
 * database saving; its only own member is a settable BindingList of IMerkmalGruppeModel.
 */
using prireTec.classes.Models;
using prireTec.classes.Models.MerkmalGruppen;
using prireTec.Collections;
using System.ComponentModel;
namespace melveFen.Forms.Einstellungen.Merkmale.MerkmalGruppenSelector
{
    public interface IMerkmalGruppenSelectorViewModel : ISupportsChangeNotification,
        INotifyPropertyChanged,
        ICanSaveToDatabase
    {
        BindingList<IMerkmalGruppeModel> MerkmalGruppen { get; set; }
    }
}
