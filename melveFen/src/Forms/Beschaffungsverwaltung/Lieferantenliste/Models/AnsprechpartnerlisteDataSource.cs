/*
 * Supplies the contact rows of one supplier to a list view. Setting LieferantKey to a new value
 * raises DataChanged, and Refresh raises it unconditionally; GetData then loads the contacts for
 * the current key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Models
{
    public class AnsprechpartnerlisteDataSource : IListViewDataSource<AnsprechpartnerViewModel>
    {
        private int _lieferantKey;

        public void Refresh()
        {
            RaiseDataChanged();
        }

        private void OnDataChanged(EventArgs args)
        {
            DataChanged?.Invoke(this, args);
        }

        private void RaiseDataChanged()
        {
            OnDataChanged(EventArgs.Empty);
        }

        public int LieferantKey
        {
            get => _lieferantKey;
            set
            {
                // Assigning the same key raises no event, so the view does not reload needlessly.
                if (_lieferantKey == value)
                {
                    return;
                }

                _lieferantKey = value;

                RaiseDataChanged();
            }
        }

        public IEnumerable<AnsprechpartnerViewModel> GetData()
        {
            // A key of zero or below yields no rows.
            if (LieferantKey <= 0)
            {
                return Enumerable.Empty<AnsprechpartnerViewModel>();
            }

            return cylatroAnsprechpartnerList.FindByLieferant(LieferantKey).Select(ansprechpartner => new AnsprechpartnerViewModel(ansprechpartner));
        }

        public int GetCount()
        {
            return -1;
        }

        public event EventHandler<EventArgs> DataChanged;
    }
}
