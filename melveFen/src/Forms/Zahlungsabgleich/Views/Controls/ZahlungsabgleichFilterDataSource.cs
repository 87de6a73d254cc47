using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Models;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Views.Controls
{
    /// <summary>
    /// The import filters of the payment fetch as the filter dialog lists and edits them: the stored filters
    /// (dbo.tZahlungsabgleichFilter), the accounts' modules to choose from, filters added and removed in the dialog. OK
    /// stores the listed filters and deletes the removed ones.
    /// </summary>
    public class ZahlungsabgleichFilterDataSource : BindingList<ZahlungsabgleichFilterModel>, ICanSaveToDatabase
    {
        private readonly List<ZahlungsabgleichFilterModel> _entfernt = new List<ZahlungsabgleichFilterModel>();

        public ZahlungsabgleichFilterDataSource(IList<FilterKonto> filterKonten)
        {
            FilterKonten = filterKonten;
            foreach (cylatroZahlungsabgleichfilter filter in cylatroZahlungsabgleichfilterList.FindAll())
            {
                Add(new ZahlungsabgleichFilterModel(filter, filterKonten));
            }
        }

        /// <summary>The modules a filter may be bound to, "all" first.</summary>
        public IList<FilterKonto> FilterKonten { get; }

        /// <summary>Takes the filter out of the list; a stored one is deleted when the dialog is confirmed.</summary>
        public new void Remove(ZahlungsabgleichFilterModel filter)
        {
            if (filter != null && base.Remove(filter) && filter.ZahlungsabgleichFilterId > 0)
            {
                _entfernt.Add(filter);
            }
        }

        public void SyncToDatabase()
        {
            foreach (ZahlungsabgleichFilterModel filter in _entfernt)
            {
                filter.Delete();
            }
            _entfernt.Clear();

            foreach (ZahlungsabgleichFilterModel filter in this.ToList())
            {
                filter.Save();
            }
        }
    }
}
