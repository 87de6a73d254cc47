/*
 * Reprint dialog for shipments. It lists stored shipment entries, either the signed-in user's or
 * all of them with the newest delivery note first, or the delivery notes of one order found by its
 * order number. From the list the user can reprint documents, re-export the label of the last
 * delivery note, add a package or view a transfer log. The shipping-method combo box is filled
 * once from the database and follows the selected row. Before a print or an export, the chosen
 * method is written back to the order and its shipments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using prireTec;
using prireTec.Exceptions;
using prireTec.classes.solsaTec;
using lormeDor;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using WMS.Controls;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views
{
    /// <summary>
    /// Interaction logic for Nachdruck.xaml
    /// </summary>
    public partial class Nachdruck : ModalUserControl
    {
        /// <summary>
        /// Holds the current filter values so that every call to ShowVersand, including the refresh
        /// after a package is added, uses the same filter; until the list raises FilterChanged, the
        /// constructor's ShowVersand runs against this default item.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        public Nachdruck(MainView oMain, bool RechtPaketHinzufuegen)
        {
            InitializeComponent();

            btRechnungDrucken.ToolTip = GlobalWMS.Instance.getFehlertext(203000458);
            btLabelDrucken.ToolTip = GlobalWMS.Instance.getFehlertext(203000459);

            btLabelDrucken.Content = GlobalWMS.Instance.getFehlertext(203000462);
            btBack.Content = GlobalWMS.Instance.getFehlertext(203000460);
            btRechnungDrucken.Content = GlobalWMS.Instance.getFehlertext(203000461);
            lTitle.Title = GlobalWMS.Instance.getFehlertext(203000463);

            // The new-package button is flagged as needing a permission only when the caller did
            // not grant the add-package right.
            btNeuPack.PermissionNeeded = !RechtPaketHinzufuegen;

            
            // The order matters: the combo box must already hold its shipping methods before
            // SetVersandArtToSelectedAuftrag can match the first selected row against them.
            LoadVersandarten();
            LoadFilter();
            ShowVersand();

            SetVersandArtToSelectedAuftrag();
        }

        private void LoadVersandarten()
        {
            cylatroVersandartList oList = new cylatroVersandartList();

            // Only active shipping methods flagged as own methods are offered; each combo entry
            // shows the name, stores the id as a string value and keeps the object itself.
            oList.fillListFromDB("select * from tversandart where nEigeneVersandart = 1 and cAktiv = 'Y'",
                MissingPropertiesMode.Ignore);

            foreach (cylatroVersandart o in oList)
            {
                ComboBoxItem item = new ComboBoxItem(o.cName,
                    o.kVersandArt.ToString(), o);

                cbVersandart.Items.Add(item);
            }
        }

        private void LoadFilter()
        {
            // Filter Benutzer
            lvVersand.RegisterComboBoxFilter("cbBenutzer", new List<ComboBoxItem>()
            {
                new ComboBoxItem("Nur von diesem Benutzer", "1", null),
                new ComboBoxItem("Alle Aufträge", "2", null)
            });

            // Filter Bestellung
            lvVersand.RegisterTextBoxFilter("tbBestellung", "Bestellung");

            // Hook in FilterChanged Event
            lvVersand.FilterChanged += lvVersand_FilterChanged;
        }

        private void lvVersand_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // Stores the new filter before refreshing so later refreshes keep it.
            oSearchItem = e.Search;
            ShowVersand();
        }

        private void ShowVersand()
        {
            // A non-empty order-number filter takes priority and ignores the user filter entirely.
            if (oSearchItem.Get("tbBestellung").asString().Length > 0)
            {
                // Clears the list first so that it stays empty when no order matches.
                lvVersand.ItemsSource = new List<VersandSpeicher>();

                cylatroBestellung auftrag = new cylatroBestellung();
                // If several orders share the number, ordering by key descending with TOP 1 picks
                // the newest one.
                auftrag.fillFromDB("SELECT TOP 1 * FROM tBestellung where cBestellNr = @cBestellNr ORDER by kBestellung desc",
                    false, new pelriTix("@cBestellNr", oSearchItem.Get("tbBestellung").asString()));

                if (auftrag.kBestellung > 0)
                {
                    cylatroLieferscheinList list = cylatroLieferscheinList.FindByBestellung(auftrag.kBestellung);
                    // Builds one entry per delivery note of that order for the current warehouse.
                    List<VersandSpeicher> l = list.Select(oLieferschein => new VersandSpeicher(GlobalWMS.Instance.cylatroWarenlager.kWarenLager, oLieferschein, auftrag)).ToList();
                    lvVersand.ItemsSource = l;
                }
            }
            else
            {
                IOrderedEnumerable<VersandSpeicher> vs;

                // A value of 0 (no choice made yet) is treated like 1, so by default only the
                // signed-in user's entries are shown.
                if (oSearchItem.Get("cbBenutzer").asInt() == 0 ||
                    oSearchItem.Get("cbBenutzer").asInt() == 1)
                {
                    vs = GlobalWMS.Instance.VersandSpeicher.
                        Where(p => p.Benutzer.kBenutzer == GlobalWMS.Instance.AngemeldeterBenutzer.kBenutzer).
                        OrderByDescending(p => p.dLieferscheinErstellt);
                }
                else
                {
                    vs = GlobalWMS.Instance.VersandSpeicher.
                        OrderByDescending(p => p.dLieferscheinErstellt);
                }

                foreach (var i in vs)
                {
                    // Each shown entry has its shipping log cleared before the list is displayed.
                    i.ClearVersandLog();
                }
                
                lvVersand.ItemsSource = vs;

                if (lvVersand.Items.Count > 0)
                {
                    
                    // Selecting the first row (the newest delivery note) also points the
                    // order-details panel at its order.
                    lvVersand.SelectedIndex = 0;
                    AuftragDetails.Bestellung = ((VersandSpeicher)lvVersand.SelectedItem).Bestellung.kBestellung;
                }
            }
        }

        private void btBack_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btRechnungDrucken_Click(object sender, RoutedEventArgs e)
        {
            // Printing acts only on exactly one selected row; with none or several selected,
            // nothing happens.
            if (lvVersand.SelectedItems.Count == 1)
            {
                try
                {
                    VersandSpeicher oVersand = (VersandSpeicher)lvVersand.SelectedItem;

                    // The chosen shipping method must be stored on the order before printing; if
                    // that fails, nothing is printed.
                    if (!SetVersandToChoosen(oVersand))
                    {
                        ShowMessage("Keine Versandart ausgewählt.", MessageType.Error, false);
                        return;
                    }

                    oVersand.print(GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerStandard, GlobalWMS.Instance.ArbeitsplatzInfos.cDruckerLabel);

                    ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000456), oVersand.cBestellNr), MessageType.Success, false);
                }
                catch (VorlageNichtGefundenException)
                {
                    // A missing template is reported both as a message and as an error entry in
                    // the history.
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000208), MessageType.Error, false);

                    PushHistory(GlobalWMS.Instance.getFehlertext(202000208),
                        zenreNoBase.Typ.Fehler, true);
                }
                catch (Exception ex)
                {
                    cylatroErrorHandler.Show(ex);
                }
            }
        }

        /// <summary>
        /// setzt die Versandart in der DB (und in der 
        /// Variable der Bestellung des übergebenen 
        /// VersandSpeicher für die aktuelle versandart)
        /// </summary>
        /// <param name="oSelected"></param>
        /// <returns>false wenn das nicht klappt,
        ///  true wenn es geklappt hat</returns>
        private bool SetVersandToChoosen(VersandSpeicher oSelected)
        {
            int kVersandArt;
            // Returns false when no combo entry is selected or the chosen method cannot be loaded,
            // and also when the order has no delivery notes.
            ComboBoxItem oComboBoxItem = cbVersandart.SelectedItem as ComboBoxItem;

            if (oComboBoxItem != null)
            {
                // If parsing fails, TryParse sets kVersandArt to 0, which the check on the loaded
                // method then rejects.
                int.TryParse(oComboBoxItem.Value, out kVersandArt);
            }
            else
            {
                return false;
            }

            cylatroVersandart oVersandart = new cylatroVersandart(kVersandArt);

            if (oVersandart.kVersandArt == 0 || oSelected.Bestellung.Lieferscheine.Count == 0)
            {
                return false;
            }

            // The database is written only when the method actually changes; an unchanged method
            // still returns true.
            if (oSelected.Bestellung.tVersandArt_kVersandArt != kVersandArt)
            {
                oSelected.Bestellung.tVersandArt_kVersandArt = kVersandArt;
                oSelected.Bestellung.updateInDB();

                // Only the shipments of the order's last delivery note receive the new shipping
                // method.
                cylatroVersandList list = cylatroVersandList.FindByLieferschein((cylatroLieferschein)oSelected.Bestellung.Lieferscheine.Last());
                foreach (cylatroVersand versand in list)
                {
                    versand.kVersandArt = oVersandart.kVersandArt;
                }
                list.Save();
            }

            return true;
        }

        private void btLabelDrucken_Click(object sender, RoutedEventArgs e)
        {
            if (lvVersand.SelectedItems.Count == 1)
            {
                VersandSpeicher oVersand = (VersandSpeicher)lvVersand.SelectedItem;

                // The same shipping-method check as for printing is required before the label
                // export.
                if (!SetVersandToChoosen(oVersand))
                {
                    ShowMessage("Keine Versandart ausgewählt.", MessageType.Error, false);
                    return;
                }

                oVersand.exportLastLieferschein();

                ShowMessage(string.Format(GlobalWMS.Instance.getFehlertext(203000457), oVersand.cBestellNr), MessageType.Success, false);
            }
        }

        private void LvVersand_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            VersandSpeicher oVersand = (VersandSpeicher)lvVersand.SelectedItem;

            if (oVersand != null)
            {
                // Shows the details of the selected row's order, or order 0 when that row has no
                // order.
                AuftragDetails.Bestellung = lvVersand.SelectedItem != null ?
                    (oVersand.Bestellung != null ? oVersand.Bestellung.kBestellung : 0) : 0;
                SetVersandArtToSelectedAuftrag();
                // The log button is enabled only when the entry has a transfer error count other
                // than zero.
                btVerlandLog.IsEnabled = !(oVersand.Uebertragunsfehler == 0);
            }
        }

        /// <summary>
        /// Wählt in der Versandart Combobox immer die
        /// Versandart aus die am Auftrag eingestellt ist
        /// </summary>
        private void SetVersandArtToSelectedAuftrag()
        {
            if (lvVersand.SelectedItem != null)
            {
                // Combo values are the method ids as strings, so the row's id is compared in
                // string form; if no entry matches, the current combo selection stays as it is.
                foreach (ComboBoxItem oItem in
                    cbVersandart.Items.Cast<ComboBoxItem>()
                    .Where(oItem => oItem.Value ==
                                    ((VersandSpeicher) lvVersand.SelectedItem).kVersandart.ToString()))
                {
                    cbVersandart.SelectedIndex = cbVersandart.Items.IndexOf(oItem);
                    return;
                }
            }
        }

        private void cbVersandart_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           
        }

        private void btNeuPack_Click(object sender, RoutedEventArgs e)
        {
            // Adding a package checks the chosen method the same way as SetVersandToChoosen but
            // does not write it to the order.
            if (lvVersand.SelectedItems.Count == 1)
            {
                VersandSpeicher oVersand = (VersandSpeicher)lvVersand.SelectedItem;

                int kVersandArt;
                ComboBoxItem oComboBoxItem =  cbVersandart.SelectedItem as ComboBoxItem;

                if (oComboBoxItem != null)
                {
                    int.TryParse(oComboBoxItem.Value, out kVersandArt);
                }
                else
                {
                    ShowMessage("Bitte Versandart für Paket auswählen.", MessageType.Error, false);
                    return;
                }

                cylatroVersandart oVersandart = new cylatroVersandart(kVersandArt);

                if (oVersandart.kVersandArt == 0 || oVersand.Bestellung.Lieferscheine.Count == 0)
                {
                    ShowMessage("Bitte Versandart für Paket auswählen.", MessageType.Error, false);
                    return;
                }

                // Adds one package with the chosen method, then the list is reloaded with the
                // stored filter so the change shows.
                oVersand.AddOnePaket(oVersandart);

                ShowMessage(string.Format("Ein Paket wurde der Bestellung {0} erfolgreich hinzugefügt.", oVersand.cBestellNr), MessageType.Success, false);

                ShowVersand();
            }
        }

        private void btVerlandLog_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected row there is no log to show.
            VersandSpeicher oVersand = (VersandSpeicher)lvVersand.SelectedItem;

            if (oVersand == null)
            {
                return;
            }

            cylatroHtmlMessageControl wc = new cylatroHtmlMessageControl();

            // Opens the entry's shipping log, rendered as HTML, in a modal dialog over this
            // control.
            wc.InitializeControl(oVersand.GetVersandlogAsHtmlText(), "Meldungen von CYLATRO-Shipping", "OK");

            this.ShowDialog(wc, false, 600, false, ColorMode.Normal);
        }
    }
}
