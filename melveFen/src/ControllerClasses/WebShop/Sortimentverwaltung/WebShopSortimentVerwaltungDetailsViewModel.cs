using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung;

/// <summary>
/// One web shop: the shop whose assortment it may take over and the channel whose pictures it may take over with it.
/// It can take over once a shop is chosen, and with pictures only once a channel is chosen too.
/// </summary>
internal sealed class WebShopSortimentVerwaltungDetailsViewModel : IWebShopSortimentVerwaltungDetailsViewModel
{
    private IAusgabeWeg _selectedOutputChannel;
    private IWebShopColumnDef _selectedWebShop;
    private bool _adoptPictures;
    private bool _canAdoptSortiment;

    public WebShopSortimentVerwaltungDetailsViewModel(IWebShopColumnDef shop, IList<IWebShopColumnDef> possibleWebShops, IList<IAusgabeWeg> possibleOutputChannels)
    {
        Shop = shop;
        PossibleWebShopsToAdoptSortimentFrom = possibleWebShops;
        PossibleOutputChannelsToAdoptPicturesFrom = possibleOutputChannels;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public string ShopName => Shop.ShopName;

    public IWebShopColumnDef Shop { get; }

    public IList<IAusgabeWeg> PossibleOutputChannelsToAdoptPicturesFrom { get; }

    public IAusgabeWeg SelectedOutputChannelsToAdoptPicturesFrom
    {
        get => _selectedOutputChannel;
        set => Setzen(ref _selectedOutputChannel, value);
    }

    public IList<IWebShopColumnDef> PossibleWebShopsToAdoptSortimentFrom { get; }

    public IWebShopColumnDef SelectedWebShopsToAdoptSortimentFrom
    {
        get => _selectedWebShop;
        set => Setzen(ref _selectedWebShop, value);
    }

    public bool AdoptPictures
    {
        get => _adoptPictures;
        set => Setzen(ref _adoptPictures, value);
    }

    public bool CanAdoptSortiment
    {
        get => _canAdoptSortiment;
        set
        {
            if (_canAdoptSortiment != value)
            {
                _canAdoptSortiment = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanAdoptSortiment)));
            }
        }
    }

    private void Setzen<T>(ref T feld, T wert, [CallerMemberName] string name = null)
    {
        feld = wert;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        CanAdoptSortiment = _selectedWebShop != null && (!_adoptPictures || _selectedOutputChannel != null);
    }
}
