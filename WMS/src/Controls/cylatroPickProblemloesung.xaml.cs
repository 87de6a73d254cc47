/*
 * A dialog that handles problem picks: it loads the pick list positions that must go back to stock
 * for one article, pick list and box, and lets the user drop positions or change their quantities.
 * The user then chooses a destination: the original slot, a slot picked in a nested overlay, the
 * warehouse's goods-receipt slot, or a write-off. btBuchen_Click books each position against a
 * fresh copy loaded from the database, using the quantity shown on screen. Every handler works on
 * the shared list lPickpositionen and then rebinds the ListView. Positions that fail to book stay
 * listed; once nothing is left, the overlay closes and subscribers are notified.
 */
using prireTec.classes.solsaTec;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using WMS.Core;
using WMS.Views;

namespace WMS.Controls
{
    public partial class cylatroPickProblemloesung : WMS.Views.BaseView
    { 
        private jallaZa oArtikel;
        /// <summary>
        /// Working list shown in the ListView; btBuchen_Click replaces it with the positions that
        /// could not be booked.
        /// </summary>
        private cylatroPicklisteposList lPickpositionen = new cylatroPicklisteposList();
        public event EventHandler cylatroPickProblemloesungClosed;
        /// <summary>
        /// Raised only by btBuchen_Click, after every listed position has been booked.
        /// </summary>
        protected void ONjtlPickProblemloesungClosed(EventArgs e)
        {
            if (cylatroPickProblemloesungClosed != null)
                cylatroPickProblemloesungClosed(this, e);
        }
        /// <summary>
        /// Set to false when the constructor finds no positions, so the caller can skip showing an
        /// empty dialog.
        /// </summary>
        public bool bContentExists = true;
        /// <summary>
        /// Used after booking to reload the pick list and send the change notification.
        /// </summary>
        private int kPickliste = 0;

        public cylatroPickProblemloesung(MainView oMain, int kArtikel, string dMHD, string cChargenNr, int kBestellung, int nStatus, int kLHM, int kPickliste, int kWarenlagerPlatz) : base(oMain)
        {
            InitializeComponent();
            this.kPickliste = kPickliste;

            // Fills the list with positions of the current warehouse that match the given article,
            // status, order, box, best-before date, batch and slot.
            lPickpositionen.fillListPickBackToStock(kPickliste, GlobalWMS.Instance.cylatroWarenlager.kWarenLager, kArtikel, nStatus, kBestellung, kLHM, dMHD, cChargenNr, kWarenlagerPlatz);
            if (lPickpositionen.Count == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000048), MessageType.Success);
                bContentExists = false;
                // Returning here leaves the radio buttons, the list and the article fields unset.
                return;
            }


            // The goods-receipt slot comes from the warehouse options; its object is kept in the
            // button's Tag for btBuchen_Click, and the option is disabled when no slot with a
            // positive key is found.
            cylatroWarenlagerplatz oPlatz = new cylatroWarenlagerplatz(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.kWarenLagerPlatzEingang);

            if (oPlatz.kWarenLagerPlatz > 0)
            {
                rbPosWE.Tag = oPlatz;
            }
            else
            {
                rbPosWE.IsEnabled = false;
            }

            // Assigning the same list instance again would not count as a change, so the empty
            // list in between makes the view rebind; the rest of this class uses the same pattern.
            lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
            lvPickpositionen.ItemsSource = lPickpositionen;

            oArtikel = new jallaZa(kArtikel);
            ArtikelDetails.Artikel = kArtikel;

            // The write-off option is shown only with the matching permission; Hidden keeps its
            // space in the layout.
            rbPosAusbuchen.Visibility = melveFen.Classes.Rechteverwaltung.Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.PickProblemloesungAusbuchen) ? Visibility.Visible : Visibility.Hidden;

        }
        /// <summary>
        /// Removes the selected positions from the working list; once the list is empty, a warning
        /// is shown and the dialog closes.
        /// </summary>
        private void btEntfernen_Click(object sender, RoutedEventArgs e)
        {
            if (lvPickpositionen.SelectedItems.Count > 0)
            {
                foreach (cylatroPicklistepos oRow in lvPickpositionen.SelectedItems)
                {
                    lPickpositionen.Remove(oRow);
                }
                lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
                lvPickpositionen.ItemsSource = lPickpositionen;
            }

            if(lvPickpositionen.Items.Count == 0)
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000002), MessageType.Warning);
                HideOverlay(false);

            }
        }

        /// <summary>
        /// Checks the typed quantity as it changes. Text that is not blank and does not parse gives
        /// an error; blank text parses to 0 and is accepted.
        /// </summary>
        private void tbMenge_TextChanged(object sender, TextChangedEventArgs e)
        {
            decimal fAnzahl;
            bool isCorrect = decimal.TryParse(tbMenge.Text, out fAnzahl);
            if (!isCorrect)
            {
                if (!string.IsNullOrWhiteSpace(tbMenge.Text))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000003), MessageType.Error);
                    return;
                }
            }

            // Articles that are not divisible, and stock articles, take only whole quantities: for
            // "2.5", nValue is 2, which is less than 2.5, so the box is cleared and an error is
            // shown.
            if (oArtikel.cTeilbar != "Y" || oArtikel.cLagerArtikel == "Y")
            {
                int nValue = (int)fAnzahl;
                if (nValue < (double)fAnzahl)
                {
                    tbMenge.Text = "";
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000061), MessageType.Error);
                }
            }
        }

        private void lvPickpositionen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The remove button is enabled for any selection, but the lines below enable the
            // quantity box only when exactly one row is selected, and prefill it with 1.
            btEntfernen.IsEnabled = tbMenge.IsEnabled = lvPickpositionen.SelectedItems.Count > 0;

            if (lvPickpositionen.SelectedItems.Count == 1)
            {
                tbMenge.Text = "1";
                tbMenge.IsEnabled = true;
            }
            else
            {
                tbMenge.Text = "";
                tbMenge.IsEnabled = false;
            }
        }

        /// <summary>
        /// Resetting the header allows no write-off, so a checked write-off option is moved to the
        /// original slot.
        /// </summary>
        private void rbKopfZuruecksetzen_Checked(object sender, RoutedEventArgs e)
        {
            rbPosAusbuchen.IsEnabled = false;
            rbPosNeuerPlatz.IsEnabled = true;
            rbPosUrsprungsplatz.IsEnabled = true;
            tbArtikelLabel.IsEnabled = true;

            if (rbPosAusbuchen.IsChecked == true)
                rbPosUrsprungsplatz.IsChecked = true;
        }

        /// <summary>
        /// Deleting the header enables every destination, write-off included, and shows the comment
        /// box.
        /// </summary>
        private void rbKopfDelete_Checked(object sender, RoutedEventArgs e)
        {
            rbPosAusbuchen.IsEnabled = true;
            rbPosNeuerPlatz.IsEnabled = true;
            rbPosUrsprungsplatz.IsEnabled = true;
            rbPosUrsprungsplatz.IsEnabled = true;
            tbKommentar.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Callback from the slot chooser: the slot key goes into Tag for booking and its name into
        /// Content for display; booking is enabled only for a key above 0.
        /// </summary>
        private void oPickProblemLoesung_cylatroLagerPlatzClosed(cylatroLagerplatzClosed e)
        {
            if (e.ValuePK > 0)
            {
                btPlatzWahl.Tag = e.ValuePK;
                btPlatzWahl.Content = e.Value;

                btBuchen.IsEnabled = true;
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000006), MessageType.Error);
                this.btBuchen.IsEnabled = false;
            }

        }

        private void btPlatzWahl_Click(object sender, RoutedEventArgs e)
        {
            // Opens the slot chooser for this article as an internal overlay, 750 wide; the result
            // comes back through the callback above.
            cylatroLagerplatz oNewPlatz = new cylatroLagerplatz(this.fr, oArtikel.kArtikel, cylatroLagerplatz.DialogOpenMode.Intern);
            oNewPlatz.cylatroLagerplatzClosed += new cylatroLagerplatzClosedEventHandler(oPickProblemLoesung_cylatroLagerPlatzClosed);
            this.ShowOverlay(oNewPlatz, true, 750, ColorMode.Normal);
        }

        /// <summary>
        /// Runs when a destination option changes: the slot button is visible only for "new slot",
        /// and booking stays disabled there until a slot has been chosen; the comment box is shown
        /// only for a write-off.
        /// </summary>
        private void rbPosInBox_Checked(object sender, RoutedEventArgs e)
        {
            btPlatzWahl.Visibility = (rbPosNeuerPlatz.IsChecked == true) ? Visibility.Visible : Visibility.Hidden;
            btBuchen.IsEnabled = (rbPosNeuerPlatz.IsChecked == false);
            tbKommentar.Visibility = (rbPosAusbuchen.IsChecked == true) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Builds a German history line for the pick list; nType picks the wording, and an nType
        /// outside 0 to 3 leaves only the prefix. This class passes only 1 and 2.
        /// </summary>
        private void schreibeHistory(int nType, int kPickliste, string cArtNr, string cLhmId, decimal fAnzahl, string cWarenlagerPlatz = "")
        {
            string cHistory = $"Pickliste {kPickliste}: ";
            switch (nType)
            {
                case 0:
                    cHistory += $"{fAnzahl}x Artikel {cArtNr} entreserviert. Artikel verbleiben in Box {cLhmId}.";
                    break;
                case 1:
                    cHistory += $"{fAnzahl}x Artikel {cArtNr} entreserviert. Artikel wurden auf Platz {cWarenlagerPlatz} gebucht.";
                    break;
                case 2:
                    // The write-off line adds the trimmed comment from the dialog.
                    cHistory += $"{fAnzahl}x Artikel {cArtNr} entreserviert. Artikel wurden ausgebucht. {"Kommentar: " + tbKommentar.Text.Trim()}";
                    break;
                case 3:
                    cHistory += $"{fAnzahl}x Artikel {cArtNr} entreserviertund Position gelöscht. Artikel wurden auf Platz {cWarenlagerPlatz} gebucht.";
                    break;
            }

            this.PushHistory(cHistory, zenreNoBase.Typ.SysOutput, true);
        }

        /// <summary>
        /// Books every listed position against the destination that is checked. Each position is
        /// reloaded from the database into oPosPL, but the quantity booked is the one on screen in
        /// oPos, which the plus and minus buttons may have changed.
        /// </summary>
        private void btBuchen_Click(object sender, RoutedEventArgs e)
        {
           
                cylatroPicklisteposList lPickpositionenTemp = new cylatroPicklisteposList();
                foreach (cylatroPicklistepos oPos in lPickpositionen)
                {
                    cylatroPicklistepos oPosPL = new cylatroPicklistepos();
                    oPosPL.fillFromDB(oPos.kPicklistePos);
                    // A position is booked only if its database row was found or the stored
                    // quantity is lower than the one on screen; all others drop to the end of the
                    // loop and stay in the remaining list.
                    if (oPosPL.kPicklistePos > 0 || oPosPL.fAnzahl < oPos.fAnzahl) /* nicht zerstückelt,  oder Menge wurde nachträglich erhöht! */
                    {
                        if (rbPosUrsprungsplatz.IsChecked == true)
                        {
                            if(!oPosPL.PickBackToStockUmlagern(oPosPL.kWarenlagerPlatz, "", (decimal)oPos.fAnzahl))
                            {
                                lPickpositionenTemp.Add(oPosPL);
                                continue;
                            }

                            schreibeHistory(1, oPosPL.kPickliste, oPos.GetStringOrDefault("cArtNr"), "", (decimal)oPos.fAnzahl, oPos.GetStringOrDefault("cWarenlagerPlatzUrsprung"));
                            continue;
                        }
                        else if (rbPosNeuerPlatz.IsChecked == true)
                        {
                            // Tag holds the key set by the slot-chooser callback; booking is
                            // enabled only after a valid slot has been chosen.
                            if(!oPosPL.PickBackToStockUmlagern((int)btPlatzWahl.Tag, "", (decimal)oPos.fAnzahl))
                            {
                                lPickpositionenTemp.Add(oPosPL);
                                continue;
                            }

                            schreibeHistory(1, oPosPL.kPickliste, oPos.GetStringOrDefault("cArtNr"), "", (decimal)oPos.fAnzahl, btPlatzWahl.Content.ToString());
                            continue;
                        }
                        else if (rbPosWE.IsChecked == true)
                        {
                            // Tag is set in the constructor only when the goods-receipt slot
                            // exists; otherwise this option is disabled.
                            cylatroWarenlagerplatz oPlatz = rbPosWE.Tag as cylatroWarenlagerplatz;
                            if(!oPosPL.PickBackToStockUmlagern(oPlatz.kWarenLagerPlatz, "", (decimal)oPos.fAnzahl))
                            {
                                lPickpositionenTemp.Add(oPosPL);
                                continue;
                            }

                            schreibeHistory(1, oPosPL.kPickliste, oPos.GetStringOrDefault("cArtNr"), "", (decimal)oPos.fAnzahl, oPlatz.cName);
                            continue;
                        }
                        else if(rbPosAusbuchen.IsChecked == true)
                        {
                            // A write-off books the stock out and passes the trimmed comment
                            // along.
                            if (oPosPL.PickBackToStockAusbuchen(tbKommentar.Text.Trim(), (decimal)oPos.fAnzahl))
                            {
                                schreibeHistory(2, oPosPL.kPickliste, oPos.GetStringOrDefault("cArtNr"), "", (decimal)oPos.fAnzahl, "");
                                continue;
                            }
                            else
                            {
                                lPickpositionenTemp.Add(oPosPL);
                                continue;
                            }

                        }
                    }

                    // Reached when the position fails the check above or no destination option is
                    // checked.
                    lPickpositionenTemp.Add(oPosPL);
                }

                // If any positions remain, the list now holds their database copies, so quantities
                // edited on screen are replaced by the stored ones; the dialog stays open with an
                // error.
                if (lPickpositionenTemp.Count > 0)
                {
                    this.lPickpositionen = lPickpositionenTemp;
                    this.lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
                    this.lvPickpositionen.ItemsSource = lPickpositionen;
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000007), MessageType.Error);
                }
                else
                {
                    cylatroPickliste oPicklisteTemp = new cylatroPickliste(kPickliste); // Trigger für Status setzen "Fertig"
                    // Tells pick receivers that this pick list has changed.
                    cyteVo.cyteVo.NotifyReceiver(oPicklisteTemp, (int)cyteVo.EventReceiverType.Pick,
                        cyteVo.NotifyArguments.Change);

                    // The overlay closes first, then subscribers get the closed event, then the
                    // success message is shown.
                    HideOverlay(false);
                    ONjtlPickProblemloesungClosed(new EventArgs());
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000008), MessageType.Success);
                }
            
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.HideOverlay(false);
        }

        /// <summary>
        /// Adds the typed quantity to the selected position, capped at its quantity at start.
        /// Example: start 5, current 3, typed 4 gives 7, which is more than 5, so an error is shown
        /// and the box is set to 2. Blank text parses to 0 and adds nothing.
        /// </summary>
        private void btPosMengePlus_Click(object sender, RoutedEventArgs e)
        {
            if (lvPickpositionen.SelectedItems.Count == 1)
            {
                double fAnzahl;
                bool isCorrect = Double.TryParse(tbMenge.Text, out fAnzahl);
                if (!isCorrect)
                {
                    if (!(string.IsNullOrWhiteSpace(tbMenge.Text)))
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000003), MessageType.Error);
                        return;
                    }
                }

                cylatroPicklistepos oPosition = (cylatroPicklistepos)lvPickpositionen.SelectedItem;

                if (fAnzahl < 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000003), MessageType.Error);
                    return;
                }

                // A missing value reads as -1.
                double fAnzahlOld = oPosition.GetDoubleOrDefault("fAnzahlZuBeginn", -1);
                double fAnzahlIst = oPosition.GetDoubleOrDefault("fAnzahl", -1);

                if (fAnzahl + fAnzahlIst > fAnzahlOld)
                {
                    ShowMessage("Sie versuchen mehr Menge zu addieren als vorhanden war.", MessageType.Error);
                    tbMenge.Text = (fAnzahlOld - fAnzahlIst).ToString();
                    return;
                }

                // The quantity is stored on the position as text.
                oPosition.SetValue("fAnzahl", (fAnzahl + fAnzahlIst).ToString());

                // Rebinding clears the selection, so the index is saved and restored.
                int nIndex = lvPickpositionen.SelectedIndex;
                lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
                lvPickpositionen.ItemsSource = lPickpositionen;
                lvPickpositionen.SelectedIndex = nIndex;
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000005), MessageType.Error);
            }
        }

        /// <summary>
        /// Subtracts the typed quantity from the selected position. Example: current 3, typed 1
        /// leaves 2; typed 3 removes the position, and the dialog closes if the list is then empty.
        /// </summary>
        private void btPosMengeMinus_Click(object sender, RoutedEventArgs e)
        {
            if (lvPickpositionen.SelectedItems.Count == 1)
            {
                double fAnzahl;
                bool isCorrect = Double.TryParse(tbMenge.Text, out fAnzahl);
                if (!isCorrect)
                {
                    if (!(string.IsNullOrWhiteSpace(tbMenge.Text)))
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000003), MessageType.Error);
                        return;
                    }
                }

                cylatroPicklistepos oPosition = (cylatroPicklistepos)lvPickpositionen.SelectedItem;

                double fAnzahlIst = oPosition.GetDoubleOrDefault("fAnzahl", -1);

                if (fAnzahl < 0)
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext(202000003), MessageType.Error);
                    return;
                }

                // More than the current quantity is refused, and the box is set to the most that
                // can be removed.
                if (fAnzahl > fAnzahlIst)
                {
                    ShowMessage("Sie versuchen mehr Menge zu entfernen als vorhanden ist.", MessageType.Error);
                    tbMenge.Text = (fAnzahlIst).ToString();
                    return;
                }

                // Wenn alles weg ist, löschen
                if(fAnzahl == fAnzahlIst)
                {
                    lPickpositionen.Remove(oPosition);
                    lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
                    lvPickpositionen.ItemsSource = lPickpositionen;

                    if (lvPickpositionen.Items.Count == 0)
                    {
                        ShowMessage(GlobalWMS.Instance.getFehlertext(202000002), MessageType.Warning);
                        HideOverlay(false);
                    }
                }
                else // Sonst anzahl anpassen
                {
                    oPosition.SetValue("fAnzahl", (fAnzahlIst - fAnzahl).ToString());

                    int nIndex = lvPickpositionen.SelectedIndex;
                    lvPickpositionen.ItemsSource = new cylatroPicklisteposList();
                    lvPickpositionen.ItemsSource = lPickpositionen;
                    lvPickpositionen.SelectedIndex = nIndex;
                }                
            }
            else
            {
                ShowMessage(GlobalWMS.Instance.getFehlertext(202000005), MessageType.Error);
            }
        }


    }
}
