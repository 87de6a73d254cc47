/*
 * Exposes an IDeltaList of IFreifeld entries and the currently selected entry, with
 * property-change notification.
 */
using System.ComponentModel;
using prireTec.Collections;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.MVCModels.Einstellungen.Freifelder;

public interface IFreifeldContainerViewModel : INotifyPropertyChanged
{
    IDeltaList<IFreifeld> FreifeldList { get; }

    IFreifeld CurrentSelectedFreifeld { get; }
}
