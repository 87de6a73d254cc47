/*
 * Event handlers for the shipping view: choosing and loading a picklist, adding and removing
 * packages with a suggested remaining weight, switching the detail pane between order and article,
 * opening article editing, working off the session queue and reselecting the last article. The
 * handlers share the session object bm and the visibility properties vShowPack, vShowAuftragDet
 * and vShowArtikelDet. The lvArtikel and lvPickpos selections are kept exclusive: selecting in one
 * list sets the other to -1, and that list's handler returns early on the resulting null
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using WMS.Controls;
using cylatroListView;
using Label = System.Windows.Controls.Label;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaction logic for EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        #region Events

        #region Picklisten

        /// <summary>
        /// Starts a fresh scan session: the view and bm session are reset, positions are replaced
        /// by an empty list, and focus goes to an emptied picklist box so the next scan lands
        /// there.
        /// </summary>
        private void btNeuePickliste_Click(object sender, RoutedEventArgs e)
        {
            ResetAnsicht();
            bm.ResetSitzung();

            tbArtikel.Visibility = Visibility.Hidden;
            lvPickpos.ItemsSource = new cylatroPicklisteposList();
            EnableScan(true);

            btPickliste.IsEnabled = false;
            tbPickliste.IsEnabled = true;
            tbPickliste.Text = "";
            tbPickliste.Focus();
        }

        private void lvPicklisten_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvPicklisten.SelectedItem == null)
            {
                return;
            }

            // Only a single selected picklist is loaded; multi-selection is ignored.
            if (lvPicklisten.SelectedItems.Count > 1)
            {
                return;
            }

            cylatroObject pickliste = (cylatroObject)lvPicklisten.SelectedItem;
            int picklisteID = pickliste.GetInt("UNREADABLE_149396", false);

            // The ID is written to tbPickliste before loading, so the box shows the list that
            // LadePickliste loads.
            tbPickliste.Text = picklisteID.ToString();
            LadePickliste(picklisteID);
        }

        #endregion

        #region Pakete

        private void btNeuPacket_Click(object sender, RoutedEventArgs e)
        {
            if (!CanAddPaket())
            {
                return;
            }

            vShowPack = Visibility.Visible;
            RefreshBindings();

            // A suggested weight is only prefilled when the field is editable.
            if (!tbGewicht.IsReadOnly)
            {
                decimal gewichtGesamt = 0;

                if (tbGewicht.Tag != null)
                {
                    // tbGewicht.Tag holds the total weight; if it is missing or unparseable, the
                    // total stays 0 and the field is cleared instead.
                    decimal.TryParse(tbGewicht.Tag.ToString(), out gewichtGesamt);
                }

                if (gewichtGesamt != 0)
                {
                    decimal gewichtPaket;
                    decimal.TryParse(tbGewicht.Text, out gewichtPaket);
                    // Suggests the weight still unassigned, clamped at zero: Tag "12.5" with Text
                    // "4" gives "8.5", while Text "15" gives "0".
                    tbGewicht.Text = (decimal.ToDouble(gewichtGesamt - gewichtPaket) < 0d ? 0d : decimal.ToDouble(gewichtGesamt - gewichtPaket)).ToString();
                }
                else
                {
                    tbGewicht.Text = "";
                }

                // The caret goes to the end so the suggestion can be overtyped at once.
                tbGewicht.CaretIndex = tbGewicht.Text.Length;
            }

            lvPakete.Visibility = Visibility.Visible;
            lvPakete.Focus();
            btPackEntf.IsEnabled = true;
        }

        private void btPackEntf_Click(object sender, RoutedEventArgs e)
        {
            if (lvPakete.SelectedItem == null)
            {
                return;
            }

            PaketeInfo paket = (PaketeInfo)lvPakete.SelectedItem;

            // With at least two packages, a selected entry without a Paket is not removed; the
            // last item in the list is removed in its place.
            if (paket.Paket == null && GetPakete().Count >= 2)
            {
                paket = (PaketeInfo)lvPakete.Items[lvPakete.Items.Count - 1];
            }

            GetPakete().Remove(paket);
            // Logs the removal in the history as translated text followed by the package name.
            PushHistory(RM.GetTranslation(203000127) + paket.Bezeichnung, GetHistoryKontext(), zenreNo.Typ.Versand, true);

            // While more than one item is still listed, the list and remove button stay active;
            // otherwise the package area is collapsed.
            if (lvPakete.Items.Count > 1)
            {
                return;
            }

            lvPakete.Visibility = Visibility.Collapsed;
            btPackEntf.IsEnabled = false;
            vShowPack = Visibility.Collapsed;
        }

        #endregion

        #region AuftragPos

        private void lvArtikel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvArtikel.SelectedItem == null)
            {
                return;
            }

            lvPickpos.SelectedIndex = -1;

            cylatroObject pickpos = (cylatroObject)lvArtikel.SelectedItem;
            int artikelID;
            // An ID that fails to parse stays 0 and is still passed to LoadArtikel.
            int.TryParse(pickpos.GetString("UNREADABLE_149152", true), out artikelID);

            ArtikelDetails.LoadArtikel(artikelID);

            vShowAuftragDet = Visibility.Collapsed;
            vShowArtikelDet = Visibility.Visible;
        }

        #endregion

        #region ArtikelDetail

        private void lvPickpos_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lvPickpos.SelectedItem == null)
            {
                return;
            }

            // Clears the article list so that only this position's article is shown in the
            // details.
            lvArtikel.SelectedIndex = -1;

            cylatroObject pickpos = (cylatroObject)lvPickpos.SelectedItem;
            int artikelID;
            int.TryParse(pickpos.GetString("UNREADABLE_149172", true), out artikelID);
            ArtikelDetails.LoadArtikel(artikelID);
            vShowAuftragDet = Visibility.Collapsed;
            vShowArtikelDet = Visibility.Visible;
        }

        private void btAuftragDetails_Click(object sender, RoutedEventArgs e)
        {
            vShowAuftragDet = Visibility.Visible;
            vShowArtikelDet = Visibility.Collapsed;
            // Clearing the article selection here leaves the order details shown, since the
            // article handler returns on a null selection.
            lvArtikel.SelectedIndex = -1;
        }

        #endregion

        #region Other

        #region ArtikelAnlegen

        private void lvPickpos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (lvPickpos.SelectedItem == null)
            {
                return;
            }
            
            // Users without the ArtikelNeu right get an error message and no editor.
            if (!this.bm.HatRecht(BenutzerRecht.ArtikelNeu))
            {
                ShowMessage(RM.GetTranslation(202000076), MessageType.Error, false);
                return;
            }

            cylatroObject pickpos = (cylatroObject)lvPickpos.SelectedItem;
            long artikelID;
            long.TryParse(pickpos.GetString("UNREADABLE_149192", true), out artikelID);
            jallaZa artikel = new jallaZa();
            artikel.Load(artikelID);

            // If loading gave no positive ID, no editor opens.
            if (artikel.ID <= 0)
            {
                return;
            }

            WMS.Views.Intern.ArtikelAnlegen ac = new WMS.Views.Intern.ArtikelAnlegen(this.bm, artikel);
            // When the editor closes, the picklist view is reloaded so edited article data
            // appears.
            ac.OnArtikelAnlegenClosed += new WMS.Views.Intern.ArtikelAnlegen.ArtikelAnlegenClosedEventHandler(ArtikelAnlegen_OnClosed);
            ShowOverlay(ac, true, 1024, ColorMode.Normal);
        }

        private void btEdit_OnClick(object sender, RoutedEventArgs e)
        {
            // Passing null for sender and arguments works because the double-click handler uses
            // neither.
            this.lvPickpos_MouseDoubleClick(null, null);
        }

        private void ArtikelAnlegen_OnClosed(WMS.Views.Intern.ArtikelAnlegen.ArtikelAnlegenClosed e)
        {
            lvPicklisten_OnSelectionChanged();
        }

        #endregion

        private void lvArtikel_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            var detail = e.DetailsElement as ListView;
            var pickpos = e.Row.Item as cylatroObject;

            if (pickpos == null)
            {
                return;
            }

            cylatroBestelleigenschaftList attList = new cylatroBestelleigenschaftList();

            // Row details show the order attributes filtered by the bestellposID of the row's
            // position.
            attList.Load("bestellposID=" + pickpos.GetInt("bestellposID", false), true, new pelriTix[0]);

            detail.ItemsSource = attList;
        }

        private void btWarteschlange_Click(object sender, RoutedEventArgs e)
        {
            // The queue is only worked off when it exists and holds entries; the view is then
            // reset.
            if (bm.Warteschlange == null)
            {
                return;
            }

            if (bm.Warteschlange.Count <= 0)
            {
                return;
            }

            bm.WarteschlangeAbarbeiten();
            ResetAnsicht();
        }

        private void btLastArt_Click(object sender, RoutedEventArgs e)
        {
            int j = 0;
            // btLastArt.Tag holds the last article object; the loop finds its index by reference
            // identity, not by equal values.
            foreach (cylatroPicklistepos ai in lvArtikel.Items)
            {
                if (ReferenceEquals(ai, btLastArt.Tag))
                {
                    // Setting SelectedIndex raises lvArtikel_SelectionChanged, which loads and
                    // shows that article's details; if no item matches, the selection is left
                    // unchanged.
                    lvArtikel.SelectedIndex = j;
                    break;
                }
                j++;
            }
            // The article scan box is cleared whether or not a match was found.
            tbArtikel.Clear();
        }

        #endregion

        #endregion
    }
}
