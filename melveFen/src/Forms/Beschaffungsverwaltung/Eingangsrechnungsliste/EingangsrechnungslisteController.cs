/*
 * Connects the actions of an incoming-invoice list control to handlers that open modal dialogs for
 * creating, editing, deleting and paying invoices, and for additional costs, article details and
 * supplier orders. The constructor subscribes each handler to an action's Run event. Handlers that
 * act on a selection call Single() on the element list, so they expect exactly one selected row.
 * Deletion is the exception and processes every selected row. After a dialog closes, the handler
 * refreshes whichever of the three injected list data sources may have changed, so the views
 * reload.
 */
namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using CYLATRO.Infrastructure.Ioc;
    using talteNor.Actions;
    using prireTec.classes.solsaTec;
    using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;
    using Models;
    using melveFen.Forms.Beschaffungsverwaltung.Resources;
    using CYLATRO.Wawi.Contracts.Windows;
    using CYLATRO.Wawi.Contracts.Windows.MessageBox;
    using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
    using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

    internal class EingangsrechnungslisteController
    {
        /// <summary>
        /// The three data sources share one state through this controller. RefreshAll refreshes all
        /// of them, editing a supplier order refreshes only the order list, and payment refreshes
        /// only the invoice list.
        /// </summary>
        private readonly EingangsrechnungListeDataSource      _eingangsrechnungListeDataSource;
        private readonly EingangsrechnungPoslisteDataSource   _poslisteDataSource;
        private readonly EingangsrechnungBestellunglisteDataSource _bestellunglisteDataSource;

        public EingangsrechnungslisteController(Forms.EingangsrechnungsListeControl     control,
                                                EingangsrechnungListeDataSource         eingangsrechnungListeDataSource,
                                                EingangsrechnungPoslisteDataSource      poslisteDataSource,
                                                EingangsrechnungBestellunglisteDataSource bestellunglisteDataSource)
        {
            _eingangsrechnungListeDataSource = eingangsrechnungListeDataSource;
            _poslisteDataSource              = poslisteDataSource;
            _bestellunglisteDataSource       = bestellunglisteDataSource;

            // Each Run event is bound to its handler here. An action added to the control has no
            // effect until it is subscribed in this block.
            control.ActionEingangsrechnungBearbeiten.Run += EingangsrechnungBearbeiten;
            control.ActionEingangsrechnungAnlegen.Run    += EingangsrechnungAnlegen;
            control.ActionEingangsrechnungLoeschen.Run   += EingangsrechnungLoeschen;

            control.ActionZusatzkostenOeffnen.Run += ZusatzkostenverwaltungOeffnen;
            control.ActionEingangsrechnungBezahlen.Run += EingangsrechnungBezahlen;
            control.ActionArtikelOeffnen.Run += ArtikelOeffnen;
            control.ActionBestellungOeffnen.Run += BestellungOeffnen;
        }

        public void EingangsrechnungAnlegen(object sender, EventArgs eventArgs)
        {
            // Constructed without a key, so the dialog starts a new invoice. The using block
            // disposes the form once the modal dialog has returned.
            using (var erf = new Beschaffung.Eingangsrechnung.Eingangsrechnung())
            {
                erf.ShowDialog();
                // Only OK triggers a reload of the lists. Cancel or closing the dialog leaves the
                // views as they are.
                if (erf.DialogResult == DialogResult.OK)
                {
                    RefreshAll();
                }
            }
        }

        public void EingangsrechnungBearbeiten(object sender, ActionRunEventArgs<IList<EingangsrechnungViewModel>> actionRunEventArgs)
        {
            // Single() throws InvalidOperationException when zero or several invoices are
            // selected, so this action needs exactly one selected row.
            using (var erf = new Beschaffung.Eingangsrechnung.Eingangsrechnung(actionRunEventArgs.Element.Single().EingangsrechnungKey))
            {
                erf.ShowDialog();
                if (erf.DialogResult == DialogResult.OK)
                {
                    RefreshAll();
                }
            }
        }

        public void EingangsrechnungLoeschen(object sender, ActionRunEventArgs<IList<EingangsrechnungViewModel>> actionRunEventArgs)
        {
            // Any answer other than Yes returns before a record is touched.
            var dialogResult = DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungLoeschen_Sollen_die_markierten_Eingangsrechnungen_tatsächlich_gelöscht_werden_, null,
                MessageBoxButton.YesNo, MessageBoxIcon.Question);
            if (dialogResult != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
            {
                return;
            }

            // Each selected invoice is loaded for update, has nDeleted set to 1 and is written
            // back with its own updateInDB call, one record at a time.
            foreach (var record in actionRunEventArgs.Element.Select(v => cylatroEingangsrechnungBase.CreateForUpdate(v.EingangsrechnungKey)))
            {
                record.nDeleted = 1;
                record.updateInDB();
            }

            // The lists are refreshed once, after all records have been written, rather than after
            // each one.
            RefreshAll();
        }

        public void ZusatzkostenverwaltungOeffnen(object sender, EventArgs eventArgs)
        {
            // No refresh follows, so changes made in this dialog reach the lists only on a later
            // refresh.
            using (var eDialog = new Beschaffung.Eingangsrechnung.ZusatzkostenVerwaltung())
                eDialog.ShowDialog();
        }


        private void BestellungOeffnen(object sender, ActionRunEventArgs<IList<EingangsrechnungBestellungViewModel>> e)
        {
            // Passed as false to CreateEditInstance for the supplier order of the single selected
            // order row.
            const bool admin = false;
            var form = Beschaffung.LieferantenBestellungManuellEx.CreateEditInstance(new cylatroLieferantenbestellung(e.Element.Single().LieferantenBestellungKey), admin);

            form.ShowDialog();
            // After OK only the order list reloads, because editing an order does not touch the
            // invoice or position lists.
            if (form.DialogResult == DialogResult.OK)
                _bestellunglisteDataSource.Refresh();
        }


        private void ArtikelOeffnen(object sender, ActionRunEventArgs<IList<EingangsrechnungPosViewModel>> e)
        {
            // Opens the article of the single selected position on the Bestand tab as a modal
            // window. The call returns no result, so RefreshAll runs afterwards in every case.
            const ArtikeldetailsTabPage formDefault = ArtikeldetailsTabPage.Bestand;
            const bool modal = true;
            ControllerClasses.ArtikelDetails.ArtikelDetailsController.Edit(e.Element.Single().ArtikelKey, formDefault, false, modal);

            RefreshAll();
        }
        
        private void EingangsrechnungBezahlen(object sender, ActionRunEventArgs<IList<EingangsrechnungViewModel>> actionRunEventArgs)
        {
            var erf = new cylatroEingangsrechnung(actionRunEventArgs.Element.Single().EingangsrechnungKey);
            // Payment is blocked until the invoice is released. The message then names whichever
            // numbers exist. For example, with own number "R1" and no foreign number, it shows the
            // base text, a blank line, the own-number line, and an empty second part.
            if (erf.Freigegeben == false)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungBezahlen_Diese_Eingangsrechnung_wurde_noch_nicht_zur_Zahlung_freigegeben_ +
                                 (erf.cEigeneRechnungsnummer.Length > 0 || erf.cFremdbelegnummer.Length > 0 ? Environment.NewLine + Environment.NewLine : "") +
                                 String.Format(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungBezahlen__0_, (erf.cEigeneRechnungsnummer.Length > 0 ? String.Format(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungBezahlen_Eigene_Rechnungsnummer___0__1_, erf.cEigeneRechnungsnummer, Environment.NewLine) : "")) +
                                 String.Format(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungBezahlen__0_, (erf.cFremdbelegnummer.Length > 0 ? String.Format(EinkaufResources.EingangsrechnungslisteController_EingangsrechnungBezahlen_, erf.cFremdbelegnummer) : "")),
                    false);
                return;
            }
            // The payment dialog uses the loaded invoice's kEingangsrechnung. The invoice list
            // refreshes whatever the dialog's result.
            using (var dia = new Beschaffung.Eingangsrechnung.EingangsrechnungZahlung(erf.kEingangsrechnung))
                dia.ShowDialog();
            _eingangsrechnungListeDataSource.Refresh();
        }
        
        /// <summary>
        /// Raises DataChanged on the invoice list, the position list and the order list, in that
        /// order.
        /// </summary>
        private void RefreshAll()
        {
            _eingangsrechnungListeDataSource.Refresh();
            _poslisteDataSource.Refresh();
            _bestellunglisteDataSource.Refresh();
        }
    }
}
