/*
 * Contract for a change-notifying view model that links an IAttribut to a SimpleDeltaBindingList
 * of value-list rows. It has one method to load those rows from the attribute and another to write
 * them back.
 */
using prireTec.Collections;
using prireTec.classes.Models.Attribute;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.Attribute
{
    public interface IAttributWertlisteViewModel : INotifyPropertyChanged
    {
        SimpleDeltaBindingList<AttributWertlistColumnDefinition> AttributWertListViewItems { get; }
        IAttribut Attribut { get; set; }

        void LoadWertListViewItemsFromAttribut();
        void SaveWertListViewItemsToAttribut();
    }
}
