/*
 * Contract for anything holding a change-tracked attribute list and a current selection, with
 * property-change notification.
 */
namespace melveFen.Forms.Einstellungen.Attribute
{
    using System.ComponentModel;
    using prireTec.Collections;
    using prireTec.classes.Models.Attribute;

    public interface IAttributContainer : INotifyPropertyChanged
    {
        IDeltaList<IAttribut> AttributList { get; }
        IAttribut CurrentSelectedAttribut { get; }
    }
}
