using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using prireTec;
using WMS.Controls.Base;

namespace WMS.Classes.Tools
{
    /// <summary>
    /// The rows of a <see cref="VirtualListView"/>: either the result of a query, read page by page
    /// (<c>nRowsToFetch</c> rows at a time, sorted by the order column), or an object list held in
    /// memory.
    /// </summary>
    public class ObjectListProvider
    {
        public delegate void MyUpdated(object sender, EventArgs e);
        public delegate void BeginLoadingData(object sender, EventArgs e);

        /// <summary>The row count is known (again): the view shows the rows from now on.</summary>
        public event MyUpdated Updated;

        /// <summary>A query starts; the view may show that it loads.</summary>
        public event BeginLoadingData BeginLoading;

        private readonly VirtualListView oView;
        private readonly string cSQL;
        private readonly string cSQLOrderBy;
        private readonly ListSortDirection eSortDirection;
        private readonly bool bMultiThreading;

        /// <summary>The values that the query reads as parameters.</summary>
        private readonly pelriTix[] aParameter = new pelriTix[0];

        /// <summary>True for a provider of a query (even an empty one), false for an object list in memory.</summary>
        private readonly bool bAbfrage;

        private int nCount;

        /// <summary>
        /// The rows read so far, by their position (an object list in memory: all of them).
        /// </summary>
        public Dictionary<int, cylatroObject> Daten { get; private set; } = new Dictionary<int, cylatroObject>();

        /// <summary>
        /// Set by the view once it shows the rows of this provider.
        /// </summary>
        public bool DataLoaded { get; set; }

        /// <summary>How many rows one query reads.</summary>
        private int PageSize { get; }

        /// <summary>
        /// A provider for an object list held in memory (<see cref="SetDataObjectList{T}"/>).
        /// </summary>
        public ObjectListProvider(VirtualListView oView)
        {
            this.oView = oView;
            PageSize = 120;
        }

        /// <summary>
        /// A provider for the rows of the query, sorted by <paramref name="cSQLOrderBy"/> (columns of
        /// the query, separated by commas); it starts counting them at once, in the background with
        /// <paramref name="bMultiThreading"/>. An empty query gives no rows (the list is emptied). The query reads the values
        /// of <paramref name="aParameter"/> as parameters.
        /// </summary>
        public ObjectListProvider(string cSQL, string cSQLOrderBy, VirtualListView oView, int nRowsToFetch,
                                  bool bMultiThreading, ListSortDirection eSortDirection, params pelriTix[] aParameter)
        {
            this.aParameter = aParameter ?? new pelriTix[0];
            this.oView = oView;
            this.cSQL = cSQL;
            this.cSQLOrderBy = cSQLOrderBy;
            this.eSortDirection = eSortDirection;
            this.bMultiThreading = bMultiThreading;
            bAbfrage = true;
            PageSize = nRowsToFetch > 0 ? nRowsToFetch : 120;
            RefreshData();
        }

        /// <summary>
        /// The number of rows; with <paramref name="bNeu"/> the query counts them again.
        /// </summary>
        public int GetVirtualListSize(bool bNeu)
        {
            if (bNeu && bAbfrage)
            {
                nCount = string.IsNullOrWhiteSpace(cSQL)
                    ? 0
                    : Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM (" + cSQL + ") AS tAuswahl", aParameter));
            }
            return bAbfrage ? nCount : Daten.Count;
        }

        public int VirualListSize => GetVirtualListSize(false);

        /// <summary>
        /// Counts the rows of the query again and tells the view to show them anew.
        /// </summary>
        public void RefreshData()
        {
            if (!bAbfrage)
            {
                return;
            }

            DataLoaded = false;
            Daten = new Dictionary<int, cylatroObject>();
            // The events go through the view's dispatcher, so that the view, which subscribes after
            // creating the provider, gets them too.
            oView.Dispatcher.BeginInvoke(new Action(() => BeginLoading?.Invoke(this, EventArgs.Empty)));
            if (bMultiThreading)
            {
                Task.Factory.StartNew(() => GetVirtualListSize(true))
                    .ContinueWith(t => oView.Dispatcher.BeginInvoke(new Action(() => OnUpdated(t))));
            }
            else
            {
                GetVirtualListSize(true);
                oView.Dispatcher.BeginInvoke(new Action(() => Updated?.Invoke(this, EventArgs.Empty)));
            }
        }

        private void OnUpdated(Task oZaehlen)
        {
            // A failed count surfaces here, on the view's thread.
            oZaehlen.Wait();
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The row at this position; a row not read yet is read together with the rest of its page.
        /// </summary>
        public cylatroObject GetObject(int nIndex)
        {
            cylatroObject oObject;
            if (!Daten.TryGetValue(nIndex, out oObject) && bAbfrage && !string.IsNullOrWhiteSpace(cSQL))
            {
                int nStart = nIndex / PageSize * PageSize;
                string cRichtung = eSortDirection == ListSortDirection.Descending ? " DESC" : " ASC";
                string cOrderBy = string.IsNullOrWhiteSpace(cSQLOrderBy)
                    ? "(SELECT NULL)"
                    : string.Join(", ", cSQLOrderBy.Split(',').Select(c => c.Trim() + cRichtung));
                var oListe = new cylatroObjectList<cylatroObject>();
                oListe.fillListFromDB("SELECT * FROM (" + cSQL + ") AS tAuswahl ORDER BY " + cOrderBy +
                                      " OFFSET @nStart ROWS FETCH NEXT @nAnzahl ROWS ONLY",
                    MissingPropertiesMode.Ignore,
                    aParameter.Concat(new[] { new pelriTix("@nStart", nStart), new pelriTix("@nAnzahl", PageSize) }).ToArray());
                for (int i = 0; i < oListe.Count; i++)
                {
                    Daten[nStart + i] = oListe[i];
                }
                Daten.TryGetValue(nIndex, out oObject);
            }
            return oObject;
        }

        /// <summary>
        /// The view shows the objects of the list (in memory, in their order).
        /// </summary>
        public void SetDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            Daten = new Dictionary<int, cylatroObject>();
            foreach (T oObject in lObject)
            {
                Daten[Daten.Count] = oObject;
            }
            DataLoaded = true;
            oView.ItemsSource = new VirtualizingCollection<cylatroObject>(this);
        }

        /// <summary>
        /// The objects held in memory.
        /// </summary>
        public IEnumerable<cylatroObject> GetDataObjectList()
        {
            return Daten.OrderBy(d => d.Key).Select(d => d.Value).ToList();
        }

        /// <summary>
        /// Drops all rows; the view shows none.
        /// </summary>
        public void Clear()
        {
            Daten = new Dictionary<int, cylatroObject>();
            nCount = 0;
            oView.ItemsSource = null;
        }
    }
}
