/*
 * Shows, in a modal dialog, the positions of an order that are not on the given pick list, with
 * the order number in the title. The list is filled once when the dialog is built, and the only
 * action is closing it.
 */
using System.Windows;
using prireTec.classes.solsaTec;
using WMS.Views;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for PacktischArtikelNichtLieferbar.xaml
    /// </summary>
    public partial class PacktischArtikelNichtLieferbar : ModalUserControl
    {
        public string SelectedVersandart { get; set; }
        public string SelectedTrackingId { get; set; }

        public PacktischArtikelNichtLieferbar(cylatroBestellung oBestellung, int kPickliste)
        {
            InitializeComponent();

            tbTitle.Text = $"Nicht lieferbare Artikel von Bestellung {oBestellung.cBestellNr} ";
            // Both keys are needed because the rows are the order's positions minus those already
            // on this pick list.
            InitListView( oBestellung.kBestellung, kPickliste);

            // Lets the dialog take keyboard focus.
            this.Focusable = true;
        }

        private void InitListView(int kBestellung, int kPickliste)
        {
            lvItems.ConfigurationElementId = 396;
            ReloadListView(kBestellung, kPickliste);
        }

        private void ReloadListView(int kBestellung, int kPickliste)
        {
            var oBestellposList = new cylatroBestellposList();
            oBestellposList.fillWithArtikelNotOnPickliste(kBestellung, kPickliste);
            lvItems.ItemsSource = oBestellposList;
        }

        private void BtCancel_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
