/*
 * Supplies the positions of a single price request to a list view, chosen by PreisanfrageKey.
 * Setting a different key, or calling Refresh, raises DataChanged. GetData then runs the lookup
 * again for the current key and wraps each position in a new PositionViewModel.
 */
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models
{
    public class PreisanfragePositionslisteDataSource : IListViewDataSource<PositionViewModel>
    {
        /// <summary>
        /// Starts at 0, and GetData treats that as no selection.
        /// </summary>
        private int _preisanfrageKey;

        /// <summary>
        /// Event, das Benachrichtigt, wenn es eine Veränderung in den Daten gibt
        /// </summary>
        public event EventHandler<EventArgs> DataChanged;

        /// <summary>
        /// Methode, um Änderungen in den Daten auszulösen
        /// </summary>
        public void Refresh()
        {
            OnDataChanged();
        }

        private void OnDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }

        private void OnDataChanged([NotNull] EventArgs args)
        {
            DataChanged?.Invoke(this, args);
        }

        public IEnumerable<PositionViewModel> GetData()
        {
            // Any key of zero or below, such as the initial 0, yields an empty list without
            // querying positions.
            if (PreisanfrageKey <= 0)
            {
                return Enumerable.Empty<PositionViewModel>();
            }

            // The Select runs lazily, so every enumeration of the result creates new view models.
            return cylatroLieferantenbestellungposList.FindByLieferantenBestellung(_preisanfrageKey).Select(pos => new PositionViewModel(pos));
        }

        public int GetCount()
        {
            // Returns -1 instead of a count; this method counts nothing.
            return -1;
        }

        public int PreisanfrageKey
        {
            get => _preisanfrageKey;
            set
            {
                // Setting the same key again returns early, so listeners are not notified. Refresh
                // is the way to force a notification.
                if (_preisanfrageKey == value)
                {
                    return;
                }

                _preisanfrageKey = value;
                
                OnDataChanged();
            }
        }
    }
}
