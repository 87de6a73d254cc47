using System.Windows.Input;
using WMS.Controls;
using WMS.Core;
using WMS.Retouren.Models;
using WMS.Views;
using prireTec.classes.solsaTec;

namespace WMS.Retouren
{
    /// <summary>
    /// Where a return begins (the first commit names this view but holds it in no file): the scanned order or invoice number
    /// opens a new return of that order, a return number that return; the latest returns of the warehouse are listed, and a
    /// double click opens one.
    /// </summary>
    public partial class RetoureAnlegen : BaseView
    {
        private readonly RetourenRepository retourenRepository = new RetourenRepository();

        public RetoureAnlegen(MainView oMain)
        {
            InitializeComponent();
            fr = oMain;
            InitialFocus = tbScanfeld;
            lvRetouren.ItemsSource = retourenRepository.GetRetourenAuswahl(GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
        }

        private void TbScanfeld_Barcode(object sender, BarcodeEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Code))
            {
                return;
            }

            var retoure = retourenRepository.GetRetoureOderNeueRetoureZumAuftrag(e.Code.Trim());
            tbScanfeld.Text = "";
            if (retoure == null)
            {
                ShowMessage("Zu dieser Nummer gibt es weder eine Retoure noch einen Auftrag.", MessageType.Error, true);
                PushHistory("Zu dieser Nummer gibt es weder eine Retoure noch einen Auftrag: " + e.Code, zenreNoBase.Typ.Error);
                return;
            }

            fr.ShowView(Core.Hilfsklassen.Views.RetoureBearbeiten, retoure);
        }

        private void LvRetouren_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var auswahl = lvRetouren.SelectedItem as RetourenAuswahl;
            if (auswahl != null)
            {
                fr.ShowView(Core.Hilfsklassen.Views.RetoureBearbeiten, retourenRepository.GetRetoure(auswahl.kRMRetoure));
            }
        }
    }
}
