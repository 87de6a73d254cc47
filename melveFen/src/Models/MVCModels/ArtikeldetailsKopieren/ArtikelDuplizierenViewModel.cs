namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using prireTec.classes.Models.Artikeldetails;

    /// <summary>
    /// What the duplicate dialog shows and returns: the source article, the new article's number and name, whether the
    /// new article opens afterwards, whether its name goes into every description, and the detail areas to copy.
    /// </summary>
    internal class ArtikelDuplizierenViewModel : INotifyPropertyChanged
    {
        private bool _openArtikelAfterCreation = true;
        private bool _overWriteAllNames;

        public ArtikelDuplizierenViewModel(IArtikel sourceArtikel, IArtikel targetArtikel, IEnumerable<IArtikelDetailCopyStrategy> selectableItems)
        {
            SourceArtikel = sourceArtikel;
            TargetArtikel = targetArtikel;
            SelectableItems = selectableItems;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IArtikel SourceArtikel { get; }

        public IArtikel TargetArtikel { get; }

        public IEnumerable<IArtikelDetailCopyStrategy> SelectableItems { get; }

        public bool OpenArtikelAfterCreation
        {
            get => _openArtikelAfterCreation;
            set
            {
                _openArtikelAfterCreation = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OpenArtikelAfterCreation)));
            }
        }

        public bool OverWriteAllNames
        {
            get => _overWriteAllNames;
            set
            {
                _overWriteAllNames = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverWriteAllNames)));
            }
        }
    }
}
