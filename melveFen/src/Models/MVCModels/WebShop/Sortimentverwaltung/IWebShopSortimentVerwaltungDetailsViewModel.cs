/*
 * Detail view model for one web shop in assortment management. It offers lists of output channels
 * to adopt pictures from and of web shops to adopt the assortment from, each with a selected
 * entry. It also has AdoptPictures and CanAdoptSortiment flags.
 */
using System.Collections.Generic;
using System.ComponentModel;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;

public interface IWebShopSortimentVerwaltungDetailsViewModel : INotifyPropertyChanged
{
    string ShopName { get; }
    IWebShopColumnDef Shop { get; }

    IList<IAusgabeWeg> PossibleOutputChannelsToAdoptPicturesFrom { get; }
    IAusgabeWeg SelectedOutputChannelsToAdoptPicturesFrom { get; set; }

    IList<IWebShopColumnDef> PossibleWebShopsToAdoptSortimentFrom { get; }
    IWebShopColumnDef SelectedWebShopsToAdoptSortimentFrom { get; set; }

    bool AdoptPictures { get; set; }

    bool CanAdoptSortiment { get; set; }
}
