/*
 * Contract for the picture-adoption settings of one shop. It names the shop, offers the output
 * channels to pick from and holds the chosen one. It also flags whether to adopt pictures and
 * whether the entry is new.
 */
namespace melveFen.Models.Bilder.AdoptPictures
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using JetBrains.Annotations;
    using prireTec.classes.Models.Artikeldetails.AusgabeWege;
    using prireTec.classes.Models.Shop;

    public interface IAdoptPicturesViewModel : INotifyPropertyChanged
    {
        IList<IAusgabeWeg> AllOutputChannels { get; set; }
        
        /// <summary>
        /// Marked NotNull, so implementations must not return null here and callers must not assign
        /// null.
        /// </summary>
        [NotNull]
        IAusgabeWeg CurrentOutputChannel { get; set; }
        
        IShop ShopToAdoptPicturesFor { get; }
        
        string ShopNameToAdoptPicturesFor { get; }
        
        bool AdoptPicturesForThisShop { get; set; }

        bool IsNew { get; set; }
    }
}
