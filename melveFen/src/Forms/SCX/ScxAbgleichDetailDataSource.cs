/*
 * Holds the SCX sync step rows and gives a list view only the valid rows of the shop the filter
 * has chosen. Rows arrive through AddRange. DataChanged tells the view to reload on Refresh, on
 * any filter property change, or when a row's validity flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.OnlineshopAbgleich;

namespace melveFen.Forms.SCX
{
    public class ScxAbgleichDetailDataSource : IListViewDataSource<ScxAbgleichDetailViewModel>
    {
        private readonly List<ScxAbgleichDetailViewModel> _data = new List<ScxAbgleichDetailViewModel>();

        public ScxAbgleichDetailDataSource(OnlineshopAbgleichFilter filter)
        {
            Filter = filter;
            Filter.PropertyChanged += FilterChanged;
        }

        public void Refresh()
        {
            RaiseDataChanged();
        }

        /// <summary>
        /// Raises no DataChanged, so the view keeps its rows until Refresh is called.
        /// </summary>
        public void Clear()
        {
            _data.Clear();
        }

        /// <summary>
        /// Each row's validity change is passed on as DataChanged, so a row appearing or vanishing
        /// reaches the view.
        /// </summary>
        public void AddRange(List<ScxAbgleichDetailViewModel> steps)
        {
            foreach (var scxAbgleichDetailViewModel in steps)
            {
                scxAbgleichDetailViewModel.ValidPropertyChanged += (sender, args) =>
                {
                    OnDataChanged(args);
                };
            }
            _data.AddRange(steps);
        }

        private void FilterChanged(object sender, PropertyChangedEventArgs e)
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

        public OnlineshopAbgleichFilter Filter { get; }

        public IEnumerable<ScxAbgleichDetailViewModel> GetData()
        {
            // With rows of shops 3 and 5 and shop 3 chosen, only the valid shop-3 rows come back,
            // as a copied list.
            return _data.Where(item=>item.IsValid && item.ShopId == Filter.ShopUser).ToList();
        }

        public int GetCount()
        {
            // Any exception while filtering is traced, and the count is zero.
            try
            {
                return GetData().ToList().Count;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                return 0;
            }
        }
        public event EventHandler<EventArgs> DataChanged;
    }
}
