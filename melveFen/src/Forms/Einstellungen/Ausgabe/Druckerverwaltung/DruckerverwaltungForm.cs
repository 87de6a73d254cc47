/*
 * Dialog that shows form print settings and form fax settings on two tabs, each handled by its own
 * child control. Assigning DataSource passes the settings object's print and fax collections to
 * the matching control, while the other properties read or write those controls directly. Events
 * from the controls are raised again with the dialog as sender. The footer's OK and Cancel buttons
 * become the accept and cancel buttons, and OK is also handed to the save action.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using melveFen.Forms.Binder;
using talteNor.Actions;
using privaNix;
using talteNor.cylatroForm;

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
    public partial class DruckerverwaltungForm : cylatroForm
    {
        //Felder
        public cylatroDruckerverwaltung lDruckerverwaltung;

        /// <summary>
        /// Created in the constructor before the footer exists; InitializeFooterButtons later binds
        /// it to the OK button, and ActionSave exposes it only through its interface type.
        /// </summary>
        private readonly cylatroAction<cylatroDruckerverwaltung> actionSave;

        // Ereignisse
        public event EventHandler DruckEinstellungenUebernehmen;

        public event EventHandler FaxEinstellungenUebernehmen;

        // Konstruktoren/Destruktoren
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DruckerverwaltungForm(bool bShowOKButton = false)
        {
            actionSave = cylatroActionFactory.ForAnyArguments<cylatroDruckerverwaltung>();
            InitializeComponent();
            // Must follow InitializeComponent, because the footer buttons it looks up are created
            // there.
            InitializeFooterButtons();
            
            // Runs after the footer setup, so the OK button stays the accept button and stays
            // bound to the save action even while it is hidden.
            cylatroFooter.getButton(cylatroFooterType.OK).Visible = bShowOKButton;

            druckenControl.DruckEinstellungenUebernehmen +=
                DruckenControl_DruckEinstellungenUebernehmen;
            faxenControl.FaxEinstellungenUebernehmen +=
                FaxenControl_FaxEinstellungenUebernehmen;
        }

        // Eigenschaften
        public cylatroDruckerverwaltung DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => lDruckerverwaltung;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The field is stored first because the next two lines read it back through the
                // getter; a null value fails there, so the settings object must not be null.
                lDruckerverwaltung = value;
                druckenControl.DataSource = DataSource.FormularDruckeinstellungen;
                faxenControl.DataSource = DataSource.FormularFaxeinstellungen;
            }
        }

        public prireTec.classes.solsaTec.cylatroFormulardruckeinstellung DruckEinstellungsControlDataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return druckenControl.EinstellungsControlDataSource;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { druckenControl.EinstellungsControlDataSource = value; }
        }

        public cylatroListViewExBinder<prireTec.classes.solsaTec.cylatroFormulardruckeinstellung>.
            SelectedItemsCollection SelectedDruckFormulare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return druckenControl.SelectedItems;
            }
        }

        public prireTec.classes.solsaTec.cylatroFormularfaxeinstellung FaxEinstellungsControlDataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return faxenControl.EinstellungsControlDataSource;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { faxenControl.EinstellungsControlDataSource = value; }
        }

        public cylatroListViewExBinder<prireTec.classes.solsaTec.cylatroFormularfaxeinstellung>.
            SelectedItemsCollection SelectedFaxFormulare
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return faxenControl.SelectedItems;
            }
        }

        public string HeaderText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cylatroHeader.Text; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cylatroHeader.Text = value; }
        }

        public ICylatroAction<cylatroDruckerverwaltung> ActionSave => actionSave;

        // Methoden
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FaxenControl_FaxEinstellungenUebernehmen(object c, EventArgs e)
        {
            // Raised again with the dialog as sender and empty arguments, so subscribers see
            // neither the tab's control nor its original event data; with no subscribers nothing
            // happens.
            FaxEinstellungenUebernehmen?.Invoke(this, System.EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DruckenControl_DruckEinstellungenUebernehmen(object c, EventArgs e)
        {
            DruckEinstellungenUebernehmen?.Invoke(this, System.EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeFooterButtons()
        {
            AcceptButton =
                cylatroFooter.getButton(cylatroFooterType.OK);

            // With DialogResult.OK, a click closes the dialog when it is shown modally and reports
            // OK to the caller.
            AcceptButton.DialogResult = DialogResult.OK;

            actionSave.Bind(
                //Speichern Button
                cylatroFooter.getButton(cylatroFooterType.OK));
            
            // The Cancel button gets the same setup with DialogResult.Cancel but is not bound to
            // the save action.
            CancelButton =
                cylatroFooter.getButton(cylatroFooterType.Cancel);
            CancelButton.DialogResult = DialogResult.Cancel;
        }
    }
}
