using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung;

/// <summary>
/// The web shops; selecting one makes its details (what it may take over from the other shops and channels) current.
/// </summary>
internal sealed class WebShopSortimentVerwaltungViewModel : IWebShopSortimentVerwaltungViewModel
{
    private readonly IList<IAusgabeWeg> _ausgabeWege;
    private IWebShopSortimentVerwaltungDetailsViewModel _currentDetail;

    public WebShopSortimentVerwaltungViewModel(IList<IWebShopColumnDef> webShops, IList<IAusgabeWeg> ausgabeWege)
    {
        WebShops = webShops;
        _ausgabeWege = ausgabeWege;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public IList<IWebShopColumnDef> WebShops { get; set; }

    public IWebShopColumnDef SelectedWebShop
    {
        set => CurrentDetail = value == null ? null : new WebShopSortimentVerwaltungDetailsViewModel(value,
            WebShops.Where(shop => shop.ShopPk != value.ShopPk).ToList(),
            _ausgabeWege.Where(weg => weg.IsTypeEbay || weg.Pk != value.ShopPk).ToList());
    }

    public IWebShopSortimentVerwaltungDetailsViewModel CurrentDetail
    {
        get => _currentDetail;
        set
        {
            _currentDetail = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentDetail)));
        }
    }
}
