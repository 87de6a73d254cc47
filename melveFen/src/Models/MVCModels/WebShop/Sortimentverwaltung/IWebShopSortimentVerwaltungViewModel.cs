/*
 * Holds the web shop list and the current detail view model. SelectedWebShop is set-only, so the
 * selection cannot be read back through this interface.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;

public interface IWebShopSortimentVerwaltungViewModel : INotifyPropertyChanged
{
    IList<IWebShopColumnDef> WebShops { get; set; }

    IWebShopColumnDef SelectedWebShop { set; }

    IWebShopSortimentVerwaltungDetailsViewModel CurrentDetail { get; set; }
}
