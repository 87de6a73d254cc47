/*
 * Shows the history entries for the view it was opened from, bound straight into lvHistory, and
 * closes itself through the frame's overlay.
 */
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using System.Windows;

namespace WMS.Views
{
    /// <summary>
    /// Historie-Ansicht
    /// </summary>
    public partial class History : BaseView
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="oMain">MainView</param>
        /// <param name="eView">Herkunftsansicht</param>
        public History(MainView oMain, WMS.Core.Hilfsklassen.Views eView) : base(oMain)
        {
            InitializeComponent();
            // The list is fetched once here, so it does not refresh while this view stays open.
            lvHistory.ItemsSource = GlobalWMS.Instance.GetHistoryList(eView);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            fr.HideOverlay(false);
        }
    }
}
