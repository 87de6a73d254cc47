/*
 * Connects the actions of an EingangsrechnungsListeControl to handlers that open modal dialogs or
 * flag selected records as deleted, and then ask the data sources to reload. The three data
 * sources are passed in and kept in fields. The constructor subscribes every handler to its
 * action's Run event, so the controller has to exist before those actions fire. DatenAktualisieren
 * reloads all three lists, while BestellungOeffnen and EingangsrechnungBezahlen reload only the
 * one list they touch.
 */
#region Usings

using System;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Forms.Beschaffung;
using melveFen.Forms.Beschaffung.Eingangsrechnung;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Forms;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models;
using privaNix;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

#endregion

namespace melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste
{
    internal class EingangsrechnungslisteController
    {
        /// <summary>
        /// Held only so the handlers can trigger reloads; the controller neither creates nor
        /// disposes these sources.
        /// </summary>
        private readonly EingangsrechnungListeDataSource eingangsrechnungListeDataSource;
        private readonly EingangsrechnungPoslisteDataSource poslisteDataSource;
        private readonly EingangsrechnungBestellunglisteDataSource bestellunglisteDataSource;

        public EingangsrechnungslisteController(
            EingangsrechnungsListeControl control, 
            EingangsrechnungListeDataSource eingangsrechnungListeDataSource,
            EingangsrechnungPoslisteDataSource poslisteDataSource,
            EingangsrechnungBestellunglisteDataSource bestellunglisteDataSource)
        {
            this.eingangsrechnungListeDataSource = eingangsrechnungListeDataSource;
            this.poslisteDataSource = poslisteDataSource;
            this.bestellunglisteDataSource = bestellunglisteDataSource;

            // These subscriptions are never removed, so the control's actions keep this controller
            // reachable through the delegates.
            control.ActionEingangsrechnungBearbeiten.Run += EingangsrechnungBearbeiten;
            control.ActionEingangsrechnungAnlegen.Run += EingangsrechnungAnlegen;
            control.ActionEingangsrechnungLoeschen.Run += EingangsrechnungLoeschen;
            control.ActionZusatzkostenOeffnen.Run += ZusatzkostenverwaltungOeffnen;
            control.ActionEingangsrechnungBezahlen.Run += EingangsrechnungBezahlen;
            control.ActionArtikelOeffnen.Run += ArtikelOeffnen;
            control.ActionBestellungOeffnen.Run += BestellungOeffnen;
        }

        public void EingangsrechnungAnlegen(object sender, EventArgs eventArgs)
        {
            var createForm = new Eingangsrechnung();
            createForm.ShowDialog();

            // Only an OK result reloads the lists; cancelling leaves them as they were.
            if (createForm.DialogResult == DialogResult.OK)
            {
                DatenAktualisieren();
            }
            // ShowDialog does not dispose a form when it closes, so the form is disposed here.
            createForm.Dispose();
        }

        public void EingangsrechnungBearbeiten(object sender, ActionRunEventArgs<System.Collections.Generic.IList<EingangsrechnungViewModel>> actionRunEventArgs)
        {
            // Single throws unless the selection holds exactly one row, so editing needs exactly
            // one selected Eingangsrechnung.
            var createForm = new Eingangsrechnung(actionRunEventArgs.Element.Single().EingangsrechnungKey);
            createForm.ShowDialog();

            if (createForm.DialogResult == DialogResult.OK)
            {
                DatenAktualisieren();
            }
            createForm.Dispose();
        }

        public void EingangsrechnungLoeschen(object sender, ActionRunEventArgs<System.Collections.Generic.IList<EingangsrechnungViewModel>> actionRunEventArgs)
        {
            // Any answer other than Yes returns before anything is changed.
            if(cylatroMessageBox.Show(Sprache.msgConfLieferantBestDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) !=
                DialogResult.Yes)
            {
                return;
            }

            // Each selected row is loaded by its key, its nDeleted flag is set to 1, and it is
            // written back with its own update call instead of being removed.
            foreach (var eingangsrechnung in actionRunEventArgs.Element.Select(v => cylatroEingangsrechnungBase.CreateForUpdate(v.EingangsrechnungKey)))
            {
                eingangsrechnung.nDeleted = 1;
                eingangsrechnung.updateInDB();
            }

            // The lists are reloaded once, after all rows are written, not once per row.
            DatenAktualisieren();
        }

        public void ZusatzkostenverwaltungOeffnen(object sender, EventArgs eventArgs)
        {
            // The using block disposes the dialog after it closes; no list is reloaded, whatever
            // the result.
            using (var zusatzkosten = new ZusatzkostenVerwaltung())
                zusatzkosten.ShowDialog();
        }

        private void BestellungOeffnen(object sender, ActionRunEventArgs<System.Collections.Generic.IList<EingangsrechnungBestellungViewModel>> e)
        {
            // The result of CreateEditInstance is cast to Form, and the cast throws
            // InvalidCastException if the instance is not a Form.
            var form = (Form) LieferantenBestellungManuellEx.CreateEditInstance(new cylatroLieferantenbestellung(e.Element.Single().LieferantenBestellungKey), false);
            form.ShowDialog();

            if (form.DialogResult == DialogResult.OK)
            {
                // Only the Bestellung list is reloaded here; the invoice and position lists stay
                // as they are.
                bestellunglisteDataSource.Refresh();
            }
            form.Dispose();
        }

        private void ArtikelOeffnen(object sender, ActionRunEventArgs<System.Collections.Generic.IList<EingangsrechnungPosViewModel>> e)
        {
            // Opens the article details for the selected position's ArtikelKey on the Allgemein
            // tab.
            ArtikelDetailsController.Run(e.Element.Single().ArtikelKey, ArtikeldetailsTabPage.Allgemein);

            // All three lists are reloaded after Run returns, without checking any dialog result.
            DatenAktualisieren();
        }

        private void EingangsrechnungBezahlen(object sender, ActionRunEventArgs<System.Collections.Generic.IList<EingangsrechnungViewModel>> e)
        {
            var rechnung = new cylatroEingangsrechnung(e.Element.Single().EingangsrechnungKey);

            // An Eingangsrechnung that is not Freigegeben never reaches the payment dialog; the
            // user sees an information box instead.
            if (!rechnung.Freigegeben)
            {
                // The blank-line separator is added only if at least one number is non-empty, and
                // each non-empty number gets its own indented line. For example, with only
                // cFremdbelegnummer set, the message ends with two newlines, four spaces, the
                // label, a space, the number and a newline.
                cylatroMessageBox.Show(Sprache.msgConfEingangsrechnungNichtFreigegeben + (rechnung.cEigeneRechnungsnummer.Length > 0 || rechnung.cFremdbelegnummer.Length > 0 ? "\n\n" : "") +
                                   (rechnung.cEigeneRechnungsnummer.Length > 0 ? "    " + Sprache.filter_EigeneRechNr + " " + rechnung.cEigeneRechnungsnummer + "\n" : "") +
                                   (rechnung.cFremdbelegnummer.Length > 0 ? "    " + Sprache.filter_FremdbelegNr + " " + rechnung.cFremdbelegnummer + "\n" : ""),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // Uses kEingangsrechnung from the loaded record, not the key taken from the selected
            // row.
            var form = new EingangsrechnungZahlung(rechnung.kEingangsrechnung);
            form.ShowDialog();
            form.Dispose();
            // The invoice list is reloaded whatever the dialog returned; the position and order
            // lists are not.
            eingangsrechnungListeDataSource.Refresh();
            return;
        }

        /// <summary>
        /// Reloads the invoice list, then the positions, then the orders.
        /// </summary>
        private void DatenAktualisieren()
        {
            eingangsrechnungListeDataSource.Refresh();
            poslisteDataSource.Refresh();
            bestellunglisteDataSource.Refresh();
        }
    }
}
