/*
 * Contract for the model behind a list of Gebinde rows. It exposes the rows as a change-tracked
 * binding list, the text shown when the list is empty and the selectable units. It adds, removes
 * and reloads rows and raises property-change notifications.
 */
namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    using System.ComponentModel;
    using prireTec.Collections;
    using prireTec.classes.Models.Einheit;

    public interface IGebindeModel : INotifyPropertyChanged
    {
        SimpleDeltaBindingList<ArtikelGebindeColumnDefinitions> ArtikelGebindeItems { get; }
        string ListViewEmptyText { get; }
        IEinheit[] Einheiten { get; set; }

        void AddItem(double anzahl, string ean, string upc, int kEinheit);

        void RemoveItem(System.Collections.Generic.IEnumerable<ArtikelGebindeColumnDefinitions> item);

        void LoadData();

        void UpdateAvailableEinheiten();
    }
}
