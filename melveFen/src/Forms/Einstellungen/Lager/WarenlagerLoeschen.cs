/*
 * Empties a stock location of all its holdings, either by booking them out or by rebooking them
 * onto another active location picked from a filter combo box. The constructor loads the source
 * location and fills the combo with eligible targets, and the two radio buttons switch the target
 * controls and the info text. OK first refuses when pick-list entries exist, then asks for
 * confirmation and resolves the target. After that it starts a BackgroundWorker that clears open
 * WMS inventories and books out every goods receipt per article place, re-creating it on the
 * target when rebooking. Progress is marshalled back to the UI thread, and on completion the
 * dialog either closes with OK or shows the worker's error and stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Infrastructure.Ioc;
using LocalResources = melveFen.Properties.Resources;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Einstellungen.Lager
{
    public partial class WarenlagerLoeschen : cylatroForm
    {
        /// <summary>
        /// Source location, loaded once by key in the constructor and read by the worker thread for
        /// keys and article places.
        /// </summary>
        private readonly cylatroWarenlager oWarenlager;
        /// <summary>
        /// Target location; replaced only when rebooking and the selected item's value parses as an
        /// int, and the key check before starting the worker decides whether that succeeded.
        /// </summary>
        private cylatroWarenlager oZiellager = new cylatroWarenlager();

        public WarenlagerLoeschen(int kWarenlager, IEnumerable<cylatroWarenlager> availableStocks)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent because it replaces the footer buttons the designer
            // created.
            this.InitializeFooterButtons();

            this.oWarenlager = new cylatroWarenlager(kWarenlager);
            this.dhHeader.Text = string.Format(LocalResources.WarenLagerWMS_WarenLagerLöschen_Message_WarenlagerXLöschen, this.oWarenlager.cName);
            // Target controls start disabled; checking rbAusbuchen on the next line fires its
            // CheckedChanged handler, which sets the matching info text.
            this.cmbZiellager.Enabled = this.lblZiellager.Enabled = false;
            this.rbAusbuchen.Checked = true;
            // Only active locations other than the source and whose kZielLager is 0 are offered as
            // targets.
            foreach (
                var oLager in availableStocks.Where(oWarenlager => oWarenlager.Aktiv && oWarenlager.kWarenLager != kWarenlager && oWarenlager.kZielLager == 0))
            {
                // The key is kept as the item's value and is parsed back with int.TryParse when OK
                // is confirmed.
                cylatroFilterComboBoxItem.createFilterItem(oLager.cName, oLager.kWarenLager, string.Empty, this.cmbZiellager);
            }

            // Preselects the first target; with no candidates SelectedItem stays null, the
            // confirmation then shows an empty name and the target is not resolved.
            if (this.cmbZiellager.Items.Count > 0)
            {
                this.cmbZiellager.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lets the worker thread set the progress bar through Control.Invoke; the field is
        /// assigned just before the worker starts, which is why the call site uses the
        /// null-forgiving operator.
        /// </summary>
        private delegate void changeProgressBarValue(int nValue);

        private void changeProgressBarValueMethod(int nValue)
        {
            this.pbProgress.Value = nValue;
        }

        private changeProgressBarValue? changeProgressBarValueDelegate;

        private void rbAusbuchen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAusbuchen.Checked)
            {
                this.lblInfo.Text = LocalResources.WarenLagerWMS_WarenLagerLöschen_rbAusbuchen_CheckedChanged_Label_AlleBeständeEntfernt;
            }
        }

        private void rbUmbuchen_CheckedChanged(object sender, EventArgs e)
        {
            // A single chained assignment makes the label and combo follow rbUmbuchen; the info
            // text is only set when checked, because rbAusbuchen's handler sets its own text.
            var enabled = this.lblZiellager.Enabled = this.cmbZiellager.Enabled = this.rbUmbuchen.Checked; 
            if (enabled)
            {
                this.lblInfo.Text = LocalResources.WarenLagerWMS_WarenLagerLöschen_rbUmbuchen_CheckedChanged_label_AlleBeständeWerdenAufZiellagergebucht;
            }
        }

        private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
        {
            if (this.rbAusbuchen.Checked || this.rbUmbuchen.Checked)
            {
                cylatroWarenlagereingangList wl = new();
                // Any entries of this location on pick lists block the whole operation before the
                // confirmation prompt, and the form stays enabled.
                if (cylatroWarenlagereingangList.GetAllOnPicklisteFromWarenlager(this.oWarenlager.kWarenLager).Count > 0)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LocalResources.WarenLagerWMS_WarenLagerLöschen_ErrorMessage_LöschenVerbotenPicklistenVorhanden, icon: MessageBoxIcon.Error);
                    return;
                }

                // Only Yes proceeds; No and Cancel leave the dialog unchanged. The message names
                // the target only when rebooking.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LocalResources.WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_SollDasWarenlagerGelöschtwerden + Environment.NewLine +
                                                     (this.rbAusbuchen.Checked ?
                                                         LocalResources.WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenAusgebucht
                                                       : string.Format(LocalResources.WarenLagerWMS_WarenLagerLöschen_cylatroDialogFooter1_ClickedOK_ArtikelbeständeWerdenUmgebucht, ((cylatroFilterComboBoxItem)this.cmbZiellager.SelectedItem)?.Name)), null, MessageBoxButton.YesNoCancel, MessageBoxIcon.Question) == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
                {
                    // The form stays disabled while the worker runs, so the radio buttons read
                    // from the worker thread cannot change; it is re-enabled in the completion
                    // handler or on the error path below.
                    this.Enabled = false;
                    if (this.rbUmbuchen.Checked)
                    {
                        var iZiellager = 0;
                        if (int.TryParse(((cylatroFilterComboBoxItem)this.cmbZiellager.SelectedItem)?.Value, out iZiellager))
                        {
                            this.oZiellager = new cylatroWarenlager(iZiellager);
                        }
                    }

                    // Booking out needs no target; rebooking runs only if a target with a positive
                    // key was loaded, otherwise the initialisation error is shown.
                    if (this.rbAusbuchen.Checked || this.oZiellager.kWarenLager > 0)
                    {
                        this.changeProgressBarValueDelegate =
                            this.changeProgressBarValueMethod;
                        this.pbProgress.Visible = true;
                        // Maximum equals the number of article places, because the worker advances
                        // progress by one per place.
                        this.pbProgress.Maximum = this.oWarenlager.getWarenlagerplatzArtikel().Count;
                        BackgroundWorker oWorker = new BackgroundWorker();
                        oWorker.DoWork += this.oWorker_DoBuchen;
                        // Completion closes the dialog with OK. If the worker failed, the error is
                        // shown and the dialog stays open.
                        oWorker.RunWorkerCompleted += delegate(object oSender, RunWorkerCompletedEventArgs args)
                        {
                            this.Enabled = true;
                            if (args.Error != null)
                            {
                                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(args.Error.Message, icon: MessageBoxIcon.Error);
                                return;
                            }

                            this.DialogResult = DialogResult.OK;
                            this.Close();
                            return;
                        };
                        // DoWork runs on a thread-pool thread, and any exception it throws arrives
                        // as args.Error in the completion handler above.
                        oWorker.RunWorkerAsync();
                    }
                    else
                    {
                        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LocalResources.WarenLagerWMS_WarenLagerLöschen_ErrorMessage_FehlerBeimInitialisierenZiellager, icon: MessageBoxIcon.Error);
                        this.Enabled = true;
                    }
                }
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(LocalResources.WarenLagerWMS_WarenLagerLöschen_ErrorMessage_KeineBuchungsartGewählt);
            }
        }

        private void oWorker_DoBuchen(object sender, DoWorkEventArgs e)
        {
            int progress = 0;
            // Open WMS inventories are removed before any stock is booked.
            this.DeleteWMSInventuren();
            foreach (cylatroWarenlagerplatzartikel wa in this.oWarenlager.getWarenlagerplatzArtikel())
            {
                cylatroWarenlagereingangList warenlagereingaenge = new cylatroWarenlagereingangList();
                // Loads every receipt of this article on this place regardless of booking type.
                warenlagereingaenge.getWarenlagerEingaenge(wa.kArtikel, wa.kWarenLagerPlatz, cylatroWarenlagereingangList.cylatroWarenlagereingangListBuchungsTyp.Alle);
                foreach (cylatroWarenlagereingang oWarenlagereingang in warenlagereingaenge)
                {
                    // Books out each receipt's current quantity FIFO against that receipt's key,
                    // as a stock-type outflow with the location-deleted text and the
                    // AbgangSperrlager booking type.
                    WarenLagerBestandsBuchung.ausbuchenFiFo(oWarenlagereingang.kArtikel, oWarenlagereingang.kWarenLagerPlatz, string.Empty, oWarenlagereingang.fAnzahlAktuell, WarenLagerBestandsBuchung.WarenLagerBestandsBuchungAusbuchungsTyp.Lager, LocalResources.WarenLagerWMS_WarenLagerLöschen_ErrorMessage_oWorker_DoBuchen_LagerGelöscht, cylatroBuchungsart.Buchungsart.AbgangSperrlager, string.Empty, oWarenlagereingang.kWarenLagerEingang, 0, 0);

                    if (this.rbUmbuchen.Checked)
                    {
                        // Re-creates the same quantity on the target's place without storage
                        // management, carrying over best-before date as text, batch number and
                        // comment.
                        WarenLagerBestandsBuchung.erzeugeWareneingang(
                            oWarenlagereingang.kArtikel,
                            oWarenlagereingang.fAnzahlAktuell,
                            this.oZiellager.kWarenLagerPlatzOhneLagerVerwaltung,
                            oWarenlagereingang.dMHD.ToString(),
                            oWarenlagereingang.cChargenNr,
                            oWarenlagereingang.cKommentar);

                        // Serial numbers are moved or deleted inside the receipt loop, so the call
                        // runs once for each receipt of a serial-number article.
                        if (wa.Artikel.IstSeriennummernartikel)
                        {
                            wa.Artikel.SeriennummernUmbuchen(this.oWarenlager.kWarenLager, this.oZiellager.kWarenLager);
                        }
                    }
                    else
                    {
                        if (wa.Artikel.IstSeriennummernartikel)
                        {
                            wa.Artikel.SeriennummernLöschen( this.oWarenlager.kWarenLager);
                        }
                    }
                }

                // Invoke runs the update on the UI thread and blocks until done; progress rises
                // once per article place.
                this.pbProgress.Invoke(this.changeProgressBarValueDelegate!, ++progress);
            }
        }

        private void DeleteWMSInventuren()
        {
            // Logs go first, while their inventories still exist for the join; only inventories
            // with nStatus below 100 on places of this location are affected.
            DB.executeNonQuery(@"DELETE tWmsInventurlog   
                                  FROM tWmsInventurlog  
                                  JOIN dbo.tWarenlagerPlatz  ON tWarenlagerPlatz.kWarenLagerPlatz = tWmsInventurlog.kWarenLagerPlatz	
                                  JOIN tWmsInventur ON tWmsInventur.kWmsInventur = tWmsInventurlog.kWmsInventur
                                  WHERE tWarenlagerPlatz.kWarenLager = @kWarenlager
                                  AND tWmsInventur.nStatus < 100 ", new pelriTix("@kWarenlager", this.oWarenlager.kWarenLager));

            DB.executeNonQuery(@"DELETE tWmsInventur   
                                  FROM dbo.tWmsInventur  
                                  WHERE tWmsInventur.kWarenLager = @kWarenlager
                                  AND tWmsInventur.nStatus < 100 ", new pelriTix("@kWarenlager", this.oWarenlager.kWarenLager));

            // Places of this location with nStatus 2 are reset to 0.
            DB.executeNonQuery(@"UPDATE dbo.tWarenlagerplatz
                                  SET nStatus = 0
                                  WHERE nStatus = 2
                                  AND tWarenlagerplatz.kWarenLager = @kWarenlager ", new pelriTix("@kWarenlager", this.oWarenlager.kWarenLager));
        }

        private void InitializeFooterButtons()
        {
            this.cylatroDialogFooter1.Buttons.Clear();
            // The ampersand makes L the access key of the OK button.
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem{Type = cylatroFooterType.OK, Name = @"&Lager löschen", });
            this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem{Type = cylatroFooterType.Cancel});
        }
    }
}
