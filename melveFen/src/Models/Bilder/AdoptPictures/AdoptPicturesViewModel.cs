namespace melveFen.Models.Bilder.AdoptPictures
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;
    using prireTec.classes.Models.Shop;

    /// <summary>
    /// One shop's row of the picture adoption: whether the shop takes pictures over, and from which output channel.
    /// </summary>
    internal class AdoptPicturesViewModel : IAdoptPicturesViewModel
    {
        private IList<IAusgabeWeg> _allOutputChannels;
        private IAusgabeWeg _currentOutputChannel;
        private bool _adoptPicturesForThisShop;
        private bool _isNew;

        public AdoptPicturesViewModel(IShop shop, IList<IAusgabeWeg> allOutputChannels)
        {
            ShopToAdoptPicturesFor = shop;
            _allOutputChannels = allOutputChannels;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IList<IAusgabeWeg> AllOutputChannels
        {
            get => _allOutputChannels;
            set => Set(ref _allOutputChannels, value);
        }

        public IAusgabeWeg CurrentOutputChannel
        {
            get => _currentOutputChannel;
            set => Set(ref _currentOutputChannel, value);
        }

        public IShop ShopToAdoptPicturesFor { get; }

        public string ShopNameToAdoptPicturesFor => ShopToAdoptPicturesFor.Name;

        public bool AdoptPicturesForThisShop
        {
            get => _adoptPicturesForThisShop;
            set => Set(ref _adoptPicturesForThisShop, value);
        }

        public bool IsNew
        {
            get => _isNew;
            set => Set(ref _isNew, value);
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
