/*
 * A DataGrid that shows rows from an ObjectListProvider. The provider is built either from an SQL
 * string with ORDER BY text and a page size through Initialize, or from an in-memory object list
 * through SetDataObjectList. Initialize subscribes to the provider's BeginLoading and Updated
 * events. The first Updated after loading wraps the provider in a VirtualizingCollection as
 * ItemsSource, and later updates are passed on as DataLoaded. Header clicks are handled here: with
 * SQL the query is rebuilt with the clicked column as ORDER BY, otherwise the provider's objects
 * are sorted in memory. GetVirtualListSize, refreshData, Clear, VirtualListSize and cylatroObjects
 * use oProvider without a null check, so Initialize or SetDataObjectList must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using WMS.Classes.Tools;
using WMS.Controls.Base.Classes;
using prireTec;
using System.ComponentModel;
using System.Diagnostics;

namespace WMS.Controls.Base
{
    public class VirtualListView : DataGrid
    {
        /// <summary>
        /// Forwarded from the provider by oProvider_BeginLoading, with this grid as sender.
        /// </summary>
        public delegate void BeginLoadingData(object sender, EventArgs e);
        public event BeginLoadingData BeginLoading;
        /// <summary>
        /// Raised on every ItemsSource change and on each provider update after the one that set
        /// ItemsSource.
        /// </summary>
        public delegate void MyDataLoaded(object sender, EventArgs e);
        public event MyDataLoaded DataLoaded;

        /// <summary>
        /// Only switches the Trace output in oProvider_Updated on or off.
        /// </summary>
        private bool bDebug;
        public bool Debug
        {
            get { return bDebug; }
            set { bDebug = value; }
        }

        /// <summary>
        /// Stored query text reused by VirtualListView_Sorting; when it is null or empty, header
        /// clicks sort the loaded objects in memory instead.
        /// </summary>
        private string cSQL;
        public string SQL
        {
            get { return cSQL; }
            set { cSQL = value; }
        }

        private string cSQLOrderBy;
        public string SQLOrderBy
        {
            get { return cSQLOrderBy; }
            set { cSQLOrderBy = value; }
        }

        /// <summary>The values that the query reads as parameters (<see cref="SqlAbfrage"/>); sorting again keeps them.</summary>
        public pelriTix[] SQLParameter { get; set; } = new pelriTix[0];

        /// <summary>
        /// Page size passed to each new provider, 120 rows unless Initialize sets another value.
        /// </summary>
        private int nRowsToFetch = 120;
        public int RowsToFetch
        {
            get { return nRowsToFetch; }
            set { nRowsToFetch = value; }
        }

        /// <summary>
        /// Reads the row count from the current provider, so it throws while no provider exists.
        /// </summary>
        public int VirtualListSize
        {
            get { return oProvider.VirualListSize; }
        }

        /// <summary>
        /// A new list is built on each read from the provider's Daten values in their enumeration
        /// order, so adding to or removing from the result leaves Daten as it is.
        /// </summary>
        public cylatroObjectList<cylatroObject> cylatroObjects
        {
            get
            {
                cylatroObjectList<cylatroObject> lList = new cylatroObjectList<cylatroObject>();

                foreach (cylatroObject oObj in oProvider.Daten.Values)
                {
                    lList.Add(oObj);
                }
                return lList;
            }
        }

        private bool bAutoLoadHeaders;
        public bool AutoLoadHeaders
        {
            get { return bAutoLoadHeaders; }
            set { bAutoLoadHeaders = value; }
        }

        /// <summary>
        /// Starts true, but oProvider_Updated switches it off after the first load; later
        /// Initialize calls then pass false unless their argument is true.
        /// </summary>
        private bool bMultiThreading = true;
        public bool MultiThreading
        {
            get { return bMultiThreading; }
            set { bMultiThreading = value; }
        }

        private ObjectListProvider oProvider;
        
        /// <summary>
        /// Last sorted column and direction, compared on the next header click to decide whether it
        /// flips to descending.
        /// </summary>
        private DataGridColumn _CurSortCol;
        private System.ComponentModel.ListSortDirection _CurSortDirection;


        public VirtualListView()
            : base()
        {
            // The handler sets e.Handled, so the DataGrid does not sort its own item view and the
            // provider does the sorting.
            Sorting += new DataGridSortingEventHandler(VirtualListView_Sorting);
            this.AutoGenerateColumns = false;
            this.CanUserAddRows = false;
            this.CanUserDeleteRows = false;
        }

        #region Öffentliche Funktionen
        
        
        /// <summary>
        /// Setzt das DataProvider-Row-Count neu, damit eine neue VirtualListSize gesetzt wird (autoScroll fixen)
        /// </summary>
        public void GetVirtualListSize()
        {
            oProvider.GetVirtualListSize(true);
        }

        /// <summary>
        /// Aktualisiert den Datenprovider welcher im VirtualListView verwendet wird
        /// </summary>
        public void refreshData()
        {
            oProvider.RefreshData();
        }

        /// <summary>
        /// Unhooks and clears any old provider before building one from lObject. Unlike Initialize,
        /// no Updated or BeginLoading handlers are attached here, so oProvider_Updated does not run
        /// for this provider.
        /// </summary>
        public void SetDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            if (oProvider != null)
            {
                oProvider.Updated -= new ObjectListProvider.MyUpdated(oProvider_Updated);
                oProvider.BeginLoading -= new ObjectListProvider.BeginLoadingData(oProvider_BeginLoading);
                oProvider.Clear();
                oProvider = null;
            }

            oProvider = new ObjectListProvider(this);
            oProvider.SetDataObjectList<T>(lObject);
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            // Raised on every ItemsSource change, including the virtualizing collection set in
            // oProvider_Updated, which therefore does not raise it again for that update.
            if (DataLoaded != null)
              DataLoaded(this, new myEventArg(true));
        }

        /// <summary>
        /// Initialisiert LVV
        /// </summary>
        /// <param name="cSQL"></param>
        /// <param name="cSQLOrderBy"></param>
        /// <param name="nRowsToFetch"></param>
        /// <param name="MultiThreading"></param>
        /// <param name="cSortDirection"></param>
        public void Initialize(string cSQL, string cSQLOrderBy, int nRowsToFetch, bool MultiThreading, ListSortDirection cSortDirection = ListSortDirection.Ascending)
        {
            // Null or empty arguments leave the stored SQL and ORDER BY text unchanged, and
            // MultiThreading can only be switched on here, not off.
            if (!String.IsNullOrEmpty(cSQL)) this.cSQL = cSQL;
            if (!String.IsNullOrEmpty(cSQLOrderBy)) this.cSQLOrderBy = cSQLOrderBy;
            if (MultiThreading) bMultiThreading = MultiThreading;
            this.nRowsToFetch = nRowsToFetch;
            
            // Handlers are removed from the old provider before it is replaced so that a slow
            // earlier query can no longer raise Updated on this grid.
            if (oProvider != null)
            {
                oProvider.Updated -= new ObjectListProvider.MyUpdated(oProvider_Updated);
                oProvider.BeginLoading -= new ObjectListProvider.BeginLoadingData(oProvider_BeginLoading);
            }
            // SQLParameter goes into every new provider, which is how the parameters survive a
            // re-sort.
            oProvider = new ObjectListProvider(cSQL, cSQLOrderBy, this,
                nRowsToFetch, this.bMultiThreading, cSortDirection, SQLParameter);

            oProvider.Updated += new ObjectListProvider.MyUpdated(oProvider_Updated);
            oProvider.BeginLoading += new ObjectListProvider.BeginLoadingData(oProvider_BeginLoading);
        }

        public void Clear()
        {
            oProvider.Clear();
        }
        #endregion

        private void VirtualListView_Sorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            // Direction example: the first click on column A gives Ascending. A second click on A
            // matches A and Ascending and gives Descending. A third click fails the check because
            // Descending is stored, so it goes back to Ascending. A click on any other column
            // starts with Ascending.
            e.Handled = true;
            var column = e.Column;
            // SortMemberPath becomes the ORDER BY text on the SQL path and the property name
            // passed to GetProperty on the in-memory path.
            var field = e.Column.SortMemberPath;
            var dir = System.ComponentModel.ListSortDirection.Ascending;
            if (_CurSortCol == column && _CurSortDirection == dir)
                dir = System.ComponentModel.ListSortDirection.Descending;
            _CurSortCol = column;
            _CurSortDirection = dir;

            if (cSQL != null && cSQL.Length > 0)
            {
                // Queries again with the clicked column as ORDER BY and the current RowsToFetch
                // as page size.
                Initialize(cSQL, field, nRowsToFetch, true, dir);
            }
            else
            {
                if (oProvider != null)
                {
                    // The in-memory path orders the provider's objects by GetProperty(field),
                    // copies them into a new list and hands that list back to the same provider.
                    IEnumerable<cylatroObject> cItems = oProvider.GetDataObjectList();

                    switch (dir)
                    {
                        case System.ComponentModel.ListSortDirection.Ascending:
                            cItems = cItems.OrderBy(cylatroObject => cylatroObject.GetProperty(field));
                            break;
                        case System.ComponentModel.ListSortDirection.Descending:
                            cItems = cItems.OrderByDescending(cylatroObject => cylatroObject.GetProperty(field));
                            break;
                    }
                    cylatroObjectList<cylatroObject> result = new cylatroObjectList<cylatroObject>();

                    foreach (cylatroObject oObject in cItems)
                    {
                        result.Add(oObject);
                    }

                    oProvider.SetDataObjectList<cylatroObject>(result);
                }
            }
        }

        /// <summary>
        /// Eventhandler der den BeginLoadingEvent bubbled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oProvider_BeginLoading(object sender, System.EventArgs e)
        {
            if (BeginLoading != null)
            {
                BeginLoading(this, e);
            }
        }

        /// <summary>
        /// The first update of a provider (DataLoaded still false) marks it loaded and sets the
        /// virtualizing collection. That assignment raises DataLoaded through OnItemsSourceChanged,
        /// and any later update raises DataLoaded directly.
        /// </summary>
        void oProvider_Updated(object sender, EventArgs e)
        {
            if (oProvider.DataLoaded == false)
            {
                if (Debug) Trace.WriteLine("Resetting DataProvider to show loaded data");
                oProvider.DataLoaded = true;
                this.ItemsSource = new VirtualizingCollection<cylatroObject>(oProvider);
                // The switch only affects the next Initialize, because the current provider has
                // already received its value.
                bMultiThreading = false; // Deaktivieren, da das sehr oft aufgerufen wird
            }
            else if (DataLoaded != null)
            {
                DataLoaded(this, e);
            }
        }
    }
}
