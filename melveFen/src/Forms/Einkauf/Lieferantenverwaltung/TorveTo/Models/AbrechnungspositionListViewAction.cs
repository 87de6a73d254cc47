/*
 * Wraps a settlement item as a list-view action whose display text follows the item's article. The
 * constructor subscribes to the item's change events and caches its article key and number. When
 * the item reports a new article, the cache is refreshed and a change is forwarded to listeners.
 * Execute hands the wrapped item to the supplied callback.
 */
namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using JetBrains.Annotations;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Data.Contracts.Keys;

    public class AbrechnungspositionListViewAction<T> : IListViewAction, INotifyPropertyChanged
        where T : IAbrechnungsposition
    {
        [NotNull] private readonly T      _item;
        private readonly Action<T> _action;
        private string             _cArtNr;

        public ArtikelKey ArtikelKey { get; private set; }

        public AbrechnungspositionListViewAction([NotNull] T item, [NotNull] Action<T> action)
        {
            _item = item;

            // The subscription is never removed, so the item keeps this wrapper alive.
            item.PropertyChanged += ItemOnPropertyChanged;

            ArtikelKey = item.ArtikelKey;
            _cArtNr    = item.Artikelnummer;
            _action    = action;
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Reacts only when the item reports "Abrechnungsposition" and the article key actually
            // differs from the cached one.
            if (propertyChangedEventArgs.PropertyName.Equals("Abrechnungsposition") && !Equals(ArtikelKey, _item.ArtikelKey))
            {
                ArtikelKey = _item.ArtikelKey;
                _cArtNr    = _item.Artikelnummer;

                // Listeners receive "ItemOnPropertyChanged" as the property name.
                OnPropertyChanged(nameof(ItemOnPropertyChanged));
            }
        }

        public override string ToString()
        {
            // A missing number, a null key or an article id of 0 all show the selection prompt
            // instead.
            if (string.IsNullOrEmpty(_cArtNr) || ArtikelKey == null || ArtikelKey.kArtikel == 0)
            {
                return ("Artikel auswählen");
            }

            return _cArtNr;
        }

        public void Execute()
        {
            _action(_item);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
