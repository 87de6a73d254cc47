/*
 * Lets the user choose replacement quantities across the active variation articles of the same
 * parent article, for a returned order position. The constructor loads the original item's
 * article, then builds one item per active variation, with the sorted items as the list view's
 * source. The plus and minus buttons change the selected item's quantity. Raising it first warns
 * when the net price differs from the original article. After OK, the caller reads
 * GetVarkombiItems to get only the items with a quantity.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using prireTec.classes.solsaTec;
using WMS.Views;

namespace WMS.Controls
{
    /// <summary>
    /// Interaction logic for RetourenErsatzVarkombi.xaml
    /// </summary>
    public partial class RetourenErsatzVarkombi : ModalUserControl
    {
        /// <summary>
        /// The item being replaced; its parent key, position, return and discount are copied into
        /// every new item.
        /// </summary>
        private RetourenErsatz.BestellungItem oVaterBestellungItem;
        /// <summary>
        /// Holds every built item, including those left at zero quantity; the list view shows a
        /// sorted query over it.
        /// </summary>
        private List<RetourenErsatz.BestellungItem> lBestellungsItemList = new List<RetourenErsatz.BestellungItem>();

        /// <summary>
        /// Loaded from the original item's article key, not the parent key, and used as the price
        /// reference when adding quantity.
        /// </summary>
        private jallaZa oVaterArtikel;

        public string SelectedVersandart { get; set; }
        public string SelectedTrackingId { get; set; }

        public RetourenErsatzVarkombi(RetourenErsatz.BestellungItem oOldBestellungItem)
        {
            oVaterBestellungItem = oOldBestellungItem;
            oVaterArtikel = new jallaZa(oOldBestellungItem.kArtikel);

            InitializeComponent();
            InitListView();

            this.Focusable = true;
        }

        private void InitListView()
        {
            lvItems.ConfigurationElementId = 397;

            // Inactive variations are filtered out, so they never appear or get a quantity.
            var oArtikelList = jallaZaList.FindByVaterArtikel(oVaterBestellungItem.kVaterArtikel).Where(o => o.IstAktiv);
            RetourenErsatz.BestellungItem oNewBestellungItem;
            foreach (var element in oArtikelList)
            {
                // Keys, number, name and divisibility come from the variation, while position,
                // return and discount come from the original item. The remaining numeric arguments
                // are passed as zero.
                oNewBestellungItem = new RetourenErsatz.BestellungItem(
                    element.kArtikel
                    , oVaterBestellungItem.kVaterArtikel
                    , element.cArtNr
                    , element.cName
                    , oVaterBestellungItem.kBestellPos
                    , 0
                    , 0
                    , oVaterBestellungItem.kRmRetoure
                    , 0
                    , 0
                    , oVaterBestellungItem.fvkRabatt
                    , element.IstTeilbar);

                oNewBestellungItem.eTyp = RetourenErsatz.BestellungItem.eFreiPosTyp.NeuerVariationsArtikel;
                oNewBestellungItem.fvkNettoStueck = element.fVKNetto;
                oNewBestellungItem.fvkPreisStueck = element.fVKBrutto;
                // Runs after both unit prices are set, using the variation's own tax class.
                oNewBestellungItem.BerechneUST(element.kSteuerklasse);
                lBestellungsItemList.Add(oNewBestellungItem);
            }

            // die Stuecklistenanteil muessen berichned werden fuer die anderen Funktionen  (Preisberechnung)
            foreach (var oBestellPosVater in lBestellungsItemList.Where(o => o.eTyp == RetourenErsatz.BestellungItem.eFreiPosTyp.StücklistenVater))
            {
                // Each non-parent item sharing the parent's kStueckliste gets its shares from the
                // parent's quantity.
                foreach (var oBesPo in lBestellungsItemList.Where(o => o.kStueckliste == oBestellPosVater.kStueckliste && (o.eTyp != RetourenErsatz.BestellungItem.eFreiPosTyp.StücklistenVater)))
                {
                    oBesPo.BerechneStuecklistenAnteile(oBestellPosVater.fAnzahl);
                }
            }

            // Groups by kStueckliste and puts the parent first in each group, then orders by
            // article number; for example, a parent A-2 sorts before its part A-1.
            var oSortedItemList = lBestellungsItemList.OrderBy(n => n.kStueckliste).ThenBy(n => n.eTyp == RetourenErsatz.BestellungItem.eFreiPosTyp.StücklistenVater? 0:1 ).ThenBy(n => n.cArtNr);
            lvItems.ItemsSource = oSortedItemList;
        }

        public List<RetourenErsatz.BestellungItem> GetVarkombiItems()
        {
            // Returns a new list, so a caller changing it leaves the dialog's own list untouched.
            return lBestellungsItemList.Where(o => o.fIstAnzahl > 0).ToList();
        }

        private void BtOk_OnClick(object sender, RoutedEventArgs e)
        {
            // Only OK sets a result; cancel closes without setting one.
            DialogResult = ModalUserControl.ModalDialogResult.OK;
            Close();
        }


        private void BtCancel_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void bPlusArtikel_Click(object sender, RoutedEventArgs e)
        {
            var oBestellungsItem = (RetourenErsatz.BestellungItem)lvItems.SelectedItem;
            if (oBestellungsItem != null)
            {
                // With the original at 10.00 net and the selection at 12.00, the question appears,
                // and any answer but Yes leaves the quantity unchanged.
                if (oVaterArtikel.fVKNetto != oBestellungsItem.fvkNetto)
                {
                    cylatroMessageControl messageControl = new cylatroMessageControl();
                    messageControl.InitControl(
                        cylatroMessageControl.ControlMode.Frage
                        , "Unterschiedliche Preise"
                        , "Die Variationen unterscheiden sich im Netto Verkaufspreis. Trotzdem übernehmen ?");
                    if (fr.ShowDialog(messageControl, false, 250, true, Views.ColorMode.Normal) != ModalDialogResult.Yes)
                    {
                        return;
                    }
                }

                oBestellungsItem.AddVarkombiMenge();

            }
        }

        private void bMinusArtikel_Click(object sender, RoutedEventArgs e)
        {
            var oRetourenErsatzItem = (RetourenErsatz.BestellungItem) lvItems.SelectedItem;
            // Decreases only when the quantity is above zero.
            if (oRetourenErsatzItem != null && oRetourenErsatzItem.fIstAnzahl > 0)
            {
                oRetourenErsatzItem.SubstractVarkombiMenge();
            }
        }
    }
}
