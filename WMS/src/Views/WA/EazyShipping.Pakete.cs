/*
 * Manages the shared Packages list of the shipping dialog, along with the localized texts and the
 * panel visibility around it. ArtikelCheck validates the weight box and the selected shipping
 * method. It then passes the method to NEWPackagesInformation, which either fills the first
 * package that has no method yet or appends a new one numbered after the highest ID. NEWPackages
 * instead resets the list to a single package. RemovePackage appends an empty package, which the
 * next successful ArtikelCheck fills. Each fill reads the weight from tbGewicht, writes a history
 * entry and refreshes lvPakete.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.BaseClasses;
using WMS.Controls;
using WMS.ViewModels;

namespace WMS.Views.WA
{
    /// <summary>
    /// Interaktionslogik für EazyShipping.xaml
    /// </summary>
    public partial class EazyShipping : ModalUserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// informationen in paket info 
        /// </summary>
        /// <param name="x"></param>
        private void NEWPackagesInformation(cylatroVersandart x)
        {
            // e receives the first package without a shipping method. Until one is found, y holds
            // the highest PackageID seen so far. Once it is found, y is set to that package's own
            // ID, so a reused package keeps its number.
            PaketeInfo e = null;
            int y = 0;
            foreach (var item in Packages)
            {
                if (item.PackageID > y)
                    y = item.PackageID;
                if (item.Versandart != null)
                    continue;
                e = item;
                y = item.PackageID;
                // Removing inside the foreach works only because the loop breaks right after. The
                // item is added back at the end of the list below.
                Packages.Remove(item);
                break;
            }
            PaketeInfo m = null;
            // No empty package was found, so the new one gets the highest ID plus one. For
            // example, IDs 1 and 2 give package 3, and an empty list gives package 1.
            if (e == null)
            {
                m = new PaketeInfo();
                m.Bezeichnung = string.Format("{1} {0}", y + 1, RM.Value("l_label_package", "Paket"));
                m.PackageID = y + 1;
                m.Gewicht = cylatroLocalizer.TryParseDouble(Tools.GetText(tbGewicht));
                m.VersandartName = x.cName;
                m.Versandart = x;
                PushHistory(string.Format(RM.Value("history_package"), m.Bezeichnung, m.Gewicht, x.cName), BaseLogFilter(), zenreNo.Typ.History, true);
                Packages.Add(m);
            }
            else
            {
                // The empty package keeps its own ID and label number. Because it is added again
                // at the end, it moves behind the packages that were filled before it.
                m = e;
                m.Bezeichnung = string.Format("{1} {0}", m.PackageID, RM.Value("l_label_package", "Paket"));
                m.Gewicht = cylatroLocalizer.TryParseDouble(Tools.GetText(tbGewicht));
                m.PackageID = y;
                m.VersandartName = x.cName;
                m.Versandart = x;
                Packages.Add(m);
                PushHistory(string.Format(RM.Value("history_package"), m.Bezeichnung, m.Gewicht, x.cName), BaseLogFilter(), zenreNo.Typ.History, true);
            }
            lvPakete.RefreshList(Packages);
        }

        /// <summary>
        /// informationen in paket info 
        /// </summary>
        /// <param name="id"></param>
        private void NEWPackages(long id)
        {
            // Drops every existing package and starts over with package 1, using the shipping
            // method loaded from id.
            Packages.Clear();
            var v = new cylatroVersandart(id);
            PaketeInfo p = null;
            p = new PaketeInfo();
            p.Bezeichnung = string.Format("{1} {0}", 1, RM.Value("l_label_package", "Paket"));
            p.PackageID = 1;
            p.Gewicht = cylatroLocalizer.TryParseDouble(Tools.GetText(tbGewicht));
            p.VersandartName = v.cName;
            p.Versandart = v;
            PushHistory(string.Format(RM.Value("history_package"), p.Bezeichnung, p.Gewicht, v.cName), BaseLogFilter(), zenreNo.Typ.History, true);
            Packages.Add(p);

            lvPakete.RefreshList(Packages);
        }

        private void RemovePackage()
        {
            // The extra 0 from Concat keeps Max from throwing on an empty list, so the first
            // package gets ID 1. IDs 1 and 3 give 4.
            var MAX = Packages.Select(x => x.PackageID).Concat(new int[1]).Max();
            PaketeInfo found = null;
            found = new PaketeInfo();
            found.Bezeichnung = string.Format(RM.Value("l_label_package_nr"), MAX + 1);
            found.PackageID = MAX + 1;
            // The package has no Versandart, so the next NEWPackagesInformation call takes it over
            // instead of creating a new package.
            Packages.Add(found);
        }

        private bool ArtikelCheck()
        {
            WMS.Controls.ComboBoxItem x;
            double y = 0;
            cylatroVersandart v;

            x = cbVersandart.SelectedItem as WMS.Controls.ComboBoxItem;

            // Validatem weight
            if (!tbGewicht.IsReadOnly)
            {
                // Only an editable weight box is validated. A read-only box is accepted as it is,
                // although NEWPackagesInformation still parses its text.
                cylatroLocalizer.TryParseDouble(Tools.GetText(tbGewicht), ref y);

                // A weight of zero or below rejects the package. btNeuPaket is enabled again so
                // the user can correct the value and retry.
                if ((y <= 0))
                {
                    ShowMessage(RM.Value("l_eazyshipp_weight_invalid"), MessageType.Error, true);
                    PushHistory(RM.Value("l_eazyshipp_weight_invalid"), BaseLogFilter(), zenreNo.Typ.History, true);
                    FocusManager.SetFocusedElement(oMain, tbGewicht);
                    btNeuPaket.IsEnabled = true;
                    return false;
                }
            }

            // A missing selection, or an item whose content is empty, counts as no shipping method
            // chosen.
            if (x == null || Equals(x.Content, ""))
            {
                ShowMessage(RM.Value("l_eazyshipp_versandart"), MessageType.Error, true);
                PushHistory(RM.Value("l_eazyshipp_versandart"), BaseLogFilter(), zenreNo.Typ.History, true);
                cbVersandart.Focus();
                btNeuPaket.IsEnabled = true;
                return false;
            }
            // The item's Tag is expected to hold a cylatroVersandart; any other type throws here.
            v = (cylatroVersandart)x.Tag;

            NEWPackagesInformation(v);

            // Returns true only after the package list has been updated.
            return true;
        }

        private void ActionCheck()
        {
            // Applies localized texts to the labels, buttons and tooltips of the view.
            btPickliste.ToolTip = RM.Value("l_pickpos");
            tbArtikel.Label = RM.Value("l_eazyshipp_item");
            tbVersand.Label = RM.Value("l_packages");
            tbVersand.ToolTip = RM.Value("l_packages_tooltip");
            tbMenge.Label = RM.Value("l_eazyshipp_count");
            tbGewicht.Label = RM.Value("l_eazyshipp_weight");
            btShowAuftrag.Content = RM.Value("l_show_order");
            btNeuPaket.Text = RM.Value("l_newpack_item");
            btNeuPaket.ToolTip = RM.Value("l_newpack_item_tooltip");
            btPackEntf.Text = RM.Value("l_packItem");
            btPackEntf.ToolTip = RM.Value("l_packItem_tooltip");
            btZurückstellen.Content = RM.Value("l_Return");
            btZurückstellen.ToolTip = RM.Value("l_Return_tooltip");
            btPLAuswahl.Content = RM.Value("l_pl_auswahl");
        }

        private void ShowError(string message, string historyText = "", bool sticky = false, MessageType type = MessageType.Error)
        {
            ShowMessage(message, type, sticky);
            // A null or empty historyText logs the shown message itself.
            PushHistory(string.IsNullOrEmpty(historyText) ? message : historyText, BaseLogFilter(), zenreNo.Typ.History, true);
        }

        private void ShowPackageManager(bool flag = true)
        {
            // The package box stays hidden in both modes, and so does tbMenge.
            vShowtbVersand = Visibility.Collapsed;
            if (flag == true)
            {
                // true switches to the package list view and updates the time. false goes back to
                // the article and pick position views.
                vShowPl = Visibility.Visible;
                vShowArtikel = Visibility.Collapsed;
                vShowPickPos = Visibility.Collapsed;
                tbTvArtikel_Titel.Text = RM.Value("l_showbd_pl");
                tbMenge.Visibility = Visibility.Collapsed;
                btPLAuswahl.Visibility = Visibility.Visible;
                UpdateTime();
            }
            else
            {
                vShowPl = Visibility.Collapsed;
                vShowArtikel = Visibility.Visible;
                vShowPickPos = Visibility.Visible;
                btPLAuswahl.Visibility = Visibility.Collapsed;
                tbMenge.Visibility = Visibility.Collapsed;
                tbTvArtikel_Titel.Text = RM.Value("l_showbd_item");
            }
        }

        /// <summary>
        /// verpackung verlaufen status 
        /// </summary>
        private void MandCheckOut()
        {
            // Hides the packing status and enables oMain's navigation presenter again.
            vVerpackstatus = Visibility.Collapsed; ;
            oMain.oNaviPresenter.IsEnabled = true;
        }
    }
}
