// Stand-in: the fulfilment network's WPF pages in the warehouse window (its overview and its open tasks), which no file holds and whose content no caller implies; each is a page that names itself.
using System.Windows.Controls;

namespace CYLATRO.Wawi.FulfillmentNetwork.UI.Contracts.Draderio
{
    /// <summary>
    /// The fulfilment network's pages of the warehouse window's tree.
    /// </summary>
    public static class LagerService
    {
        /// <summary>The network's overview (the tree's root page).</summary>
        // Stand-in: a page that names itself.
        public static object CreateOverviewView()
        {
            return new TextBlock { Text = "Fulfillment-Netzwerk" };
        }

        /// <summary>The network's failed tasks (the tree's error page).</summary>
        // Stand-in: a page that names itself.
        public static IWpfUi CreateErrorNodeUi()
        {
            return new VorgaengeUi();
        }

        // Stand-in: the page of CreateErrorNodeUi.
        private class VorgaengeUi : IWpfUi
        {
            public object View { get; } = new TextBlock { Text = "Vorgänge" };

            public void RefreshData()
            {
            }
        }
    }
}
