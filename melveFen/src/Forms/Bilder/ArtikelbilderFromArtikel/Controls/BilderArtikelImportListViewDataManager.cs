/*
 * Extends the async list view data manager so that, after each new fetch starts, the first batch
 * of data that arrives selects the data source's first item. Later batches from the same fetch
 * leave the selection unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.Models.Artikelbilder;
using CYLATRO.Common.Forms.ListView;
using JetBrains.Annotations;
using melveFen.Classes.ListView;
using prireTec.ConnectionStringPool;
using prireTec.classes.PictureCopy;


namespace melveFen.Forms.Bilder.ArtikelbilderFromArtikel.Controls
{
    internal class BilderArtikelImportListViewDataManager<T> : ListViewAsyncDataManager<T>
    {


        /// <summary>
        /// This is set when a fetch starts and cleared after the first batch is handled.
        /// </summary>
        private bool IsFirstOnDataAvailableAfterOnDataFetching;
        private readonly DataListView _listView;

        public BilderArtikelImportListViewDataManager([NotNull] DataListView listView, [NotNull] IListViewDataSource<T> dataSource,
            [CanBeNull] Label statusLabel) : base(listView, dataSource, statusLabel)
        {

            _listView = listView;
        }

        protected override void OnDataFetching(int sessionId)
        {
            IsFirstOnDataAvailableAfterOnDataFetching = true;

            base.OnDataFetching(sessionId);
        }


        protected override void OnDataAvailable(int sessionId, IList<T> data)
        {
            // The base class handles the batch before the selection is made. On an empty source,
            // FirstOrDefault selects default(T).
            base.OnDataAvailable(sessionId, data);

            if (IsFirstOnDataAvailableAfterOnDataFetching)
            {
                _listView.SelectedItem = _listViewDataSource.FirstOrDefault();
            }

            // This is cleared after every batch, so only the first one following OnDataFetching
            // moves the selection.
            IsFirstOnDataAvailableAfterOnDataFetching = false;
        }
    }
   
}
