/*
 * Builds and shows a modal dialog where the current user assigns printers, copy counts and fax
 * names to forms on the current computer. The constructor loads a print setting and a fax setting
 * for each form into one data source, creates the dialog and wires its selection, apply and save
 * events to this controller. Selecting exactly one form copies its values into a separate editing
 * object, applying writes the edited values onto every selected form, and saving pushes both
 * setting lists to the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Classes.Einstellungen;
using prireTec.classes.solsaTec;
using privaNix;
namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
    public class DruckerverwaltungController : BaseVerwaltungController<cylatroDruckerverwaltung>
    {
        /// <summary>
        /// Holds the user, machine name and both setting lists; the constructor fills it, the
        /// handlers change its items, and run hands it to the dialog.
        /// </summary>
        private readonly cylatroDruckerverwaltung DruckerverwaltungDataSource;
        private readonly DruckerverwaltungForm DruckerverwaltungForm;

        public DruckerverwaltungController(bool bShowFormOKButton = false)
        {
            int iBenutzerid;
            string strRechner;
            // The user id and machine name come back as out parameters and scope the whole data
            // source to this user and computer.
            cylatroFormular.GetBenutzernameUndRechner(out iBenutzerid, out strRechner);
            DruckerverwaltungDataSource = new cylatroDruckerverwaltung(new cylatroBenutzer(iBenutzerid), strRechner);

            // Each form found adds one entry to the print list and one to the fax list, so both
            // lists follow the same form order.
            var Formulare = cylatroFormularList.FindAll();
            foreach (var Formulardruckeinstellung in Formulare.Select(c => c.DruckEinstellung))
            {
                DruckerverwaltungDataSource.FormularDruckeinstellungen.Add(Formulardruckeinstellung);
            }
            foreach (var Formulardruckeinstellung in Formulare.Select(c => c.FaxEinstellung))
            {
                DruckerverwaltungDataSource.FormularFaxeinstellungen.Add(Formulardruckeinstellung);
            }

            // The edit controls start with blank setting objects tied to no form until the user
            // selects exactly one.
            DruckerverwaltungForm = new DruckerverwaltungForm(bShowFormOKButton)
                {
                    HeaderText = string.Format("Benutzer: {0} / Rechner: {1}", DruckerverwaltungDataSource.Benutzer.cName,
                                               DruckerverwaltungDataSource.Rechnername),
                    DruckEinstellungsControlDataSource = new cylatroFormulardruckeinstellung(),
                    FaxEinstellungsControlDataSource = new cylatroFormularfaxeinstellung(),
                };

            DruckerverwaltungForm.SelectedDruckFormulare.Changed += SelectedDruckFormulareOnValueChanged;
            DruckerverwaltungForm.SelectedFaxFormulare.Changed += SelectedFaxFormulareOnValueChanged;
            DruckerverwaltungForm.DruckEinstellungenUebernehmen += DruckerverwaltungForm_OnDruckEinstellungenUebernehmen;
            DruckerverwaltungForm.FaxEinstellungenUebernehmen += DruckerverwaltungForm_OnFaxEinstellungenUebernehmen;
            DruckerverwaltungForm.ActionSave.Run += SaveEinstellungen;
        }

        /// <summary>
        /// The event arguments are not used; the print settings are synced first, then the fax
        /// settings.
        /// </summary>
        private void SaveEinstellungen(object sender, talteNor.Actions.cylatroActionRunEventArgs<cylatroDruckerverwaltung> cylatroActionRunEventArgs)
        {
            DruckerverwaltungDataSource.FormularDruckeinstellungen.SyncToDatabase();
            DruckerverwaltungDataSource.FormularFaxeinstellungen.SyncToDatabase();
        }

        private void SelectedFaxFormulareOnValueChanged(object sender, EventArgs e)
        {
            // With zero or several forms selected the edit control keeps its current values, so
            // one set of values can be prepared and then applied to many forms.
            if (DruckerverwaltungForm.SelectedFaxFormulare.Count == 1)
            {
                // A fresh copy is shown so that edits in the control leave the selected form
                // unchanged until the user applies them.
                var FormularFaxeinstellung = new cylatroFormularfaxeinstellung();
                FormularFaxeinstellung.copyMemberValues(DruckerverwaltungForm.SelectedFaxFormulare[0], false);
                DruckerverwaltungForm.FaxEinstellungsControlDataSource = FormularFaxeinstellung;
            }
        }

        private void SelectedDruckFormulareOnValueChanged(object sender, EventArgs e)
        {
            if (DruckerverwaltungForm.SelectedDruckFormulare.Count == 1)
            {
                var FormularDruckeinstellung = new cylatroFormulardruckeinstellung();
                FormularDruckeinstellung.copyMemberValues(DruckerverwaltungForm.SelectedDruckFormulare[0], false);
                DruckerverwaltungForm.DruckEinstellungsControlDataSource = FormularDruckeinstellung;
            }
        }

        private void DruckerverwaltungForm_OnFaxEinstellungenUebernehmen(object sender, EventArgs e)
        {
            if (DruckerverwaltungForm.SelectedFaxFormulare.Any())
            {
                // The handler is detached while the selected items are written, so a Changed event
                // raised during the loop cannot swap the edit control's data source mid-apply; it
                // is attached again afterwards.
                DruckerverwaltungForm.SelectedFaxFormulare.Changed -= SelectedFaxFormulareOnValueChanged;
                foreach (cylatroFormularfaxeinstellung Selected in DruckerverwaltungForm.SelectedFaxFormulare)
                {
                    // Only the fax name is carried over; other members of each fax setting keep
                    // their values.
                    Selected.cFaxname = DruckerverwaltungForm.FaxEinstellungsControlDataSource.cFaxname;
                }
                DruckerverwaltungForm.SelectedFaxFormulare.Changed += SelectedFaxFormulareOnValueChanged;
            }
            else
            {
                // With nothing selected, no setting changes and only this hint is shown.
                cylatroMessageBox.Show("Bitte markieren Sie wenigstens ein Formular.", MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void DruckerverwaltungForm_OnDruckEinstellungenUebernehmen(object sender, EventArgs e)
        {
            if (DruckerverwaltungForm.SelectedDruckFormulare.Any())
            {
                DruckerverwaltungForm.SelectedDruckFormulare.Changed -= SelectedDruckFormulareOnValueChanged;
                foreach (cylatroFormulardruckeinstellung Selected in DruckerverwaltungForm.SelectedDruckFormulare)
                {
                    // Both printer names and both copy counts are copied, for example printer 1
                    // with 2 copies and printer 2 with 0 copies onto each selected form.
                    Selected.cDruckername1 = DruckerverwaltungForm.DruckEinstellungsControlDataSource.cDruckername1;
                    Selected.cDruckername2 = DruckerverwaltungForm.DruckEinstellungsControlDataSource.cDruckername2;
                    Selected.nKopien1 = DruckerverwaltungForm.DruckEinstellungsControlDataSource.nKopien1;
                    Selected.nKopien2 = DruckerverwaltungForm.DruckEinstellungsControlDataSource.nKopien2;
                }
                DruckerverwaltungForm.SelectedDruckFormulare.Changed += SelectedDruckFormulareOnValueChanged;
            }
            else
            {
                cylatroMessageBox.Show("Bitte markieren Sie wenigstens ein Formular.", MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the dialog modally and blocks until it closes; the using block then disposes the
        /// form this controller owns.
        /// </summary>
        public void run()
        {
            using (DruckerverwaltungForm)
            {
                // The data source is assigned here, after the constructor has filled both lists,
                // rather than when the form is created.
                DruckerverwaltungForm.DataSource = DruckerverwaltungDataSource;

                DruckerverwaltungForm.ShowDialog();
            }
        }
    }
}
