/*
 * Supplies the contact persons of the supplier in LieferantKey as view models, and raises
 * DataChanged when the key changes or Refresh is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models
{
    /// <summary>
    /// Supplies one supplier's contact persons and works the same way as the purchase-order source,
    /// but uses cylatroAnsprechpartnerList directly.
    /// </summary>
    public class AnsprechpartnerlisteDataSource : IListViewDataSource<AnsprechpartnerViewModel>
    {
        public void Refresh()
        {
            this.OnRefresh();
        }
        private void OnChanged([NotNull] EventArgs args)
        {
            EventHandler<EventArgs> handler = DataChanged;
            // Copying the delegate to a local first keeps a handler removed between the check and
            // the call from causing a null dereference.
            handler?.Invoke(this, args);
        }
        private void OnRefresh()
        {
            this.OnChanged(EventArgs.Empty);
        }

        private int _LieferantKey;
        public int LieferantKey
        {
            get
            {
                return this._LieferantKey;
            }
            set
            {
                // Setting the same key again does nothing, e.g. 5 to 5 raises no event, 5 to 7
                // raises one.
                if (this._LieferantKey == value)
                {
                    return;
                }

                this._LieferantKey = value;
                OnRefresh();
            }
        }

        public IEnumerable<AnsprechpartnerViewModel> GetData()
        {
            // Keys of zero or below yield an empty sequence without a lookup; otherwise the Select
            // wraps each contact as the result is enumerated.
            return this.LieferantKey <= 0 ? 
                Enumerable.Empty<AnsprechpartnerViewModel>() : 
                cylatroAnsprechpartnerList.FindByLieferant(this.LieferantKey).Select(ansprechpartner => new AnsprechpartnerViewModel(ansprechpartner));
        }

        public int GetCount()
        {
            return -1;
        }

        public event EventHandler<EventArgs> DataChanged;
    }
}
