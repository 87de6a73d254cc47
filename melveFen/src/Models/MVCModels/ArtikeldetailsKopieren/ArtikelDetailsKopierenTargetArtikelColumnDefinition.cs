/*
 * Wraps one target article as a row of a bound list. Number and name read through to the article
 * on every access. Only Status is stored here and raises PropertyChanged, so a row can show the
 * state of its copy while the list stays bound.
 */
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    using System.ComponentModel;
    using prireTec.classes.Models.Artikeldetails;

    /// <summary>
    /// One row of the target articles: number, name and the state of the copy into it.
    /// </summary>
    internal class ArtikelDetailsKopierenTargetArtikelColumnDefinition : INotifyPropertyChanged
    {
        /// <summary>
        /// Empty until a copy sets it, so the getter does not return null before then.
        /// </summary>
        private string _status = string.Empty;

        public ArtikelDetailsKopierenTargetArtikelColumnDefinition(IArtikel artikel)
        {
            Artikel = artikel;
        }

        public IArtikel Artikel { get; }

        public string Artikelnummer => Artikel.Artikelnummer;

        public string Bezeichnung => Artikel.Name;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Status
        {
            get => _status;
            set
            {
                _status = value;
                // Raised on every set, even when the text is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Status)));
            }
        }
    }
}
