/*
 * Lists the inventories of the current warehouse and offers create, show, print and delete actions
 * that depend on user rights. Missing create or delete rights flag those buttons as
 * PermissionNeeded, and details, delete and print are enabled only while exactly one inventory is
 * selected. Creating and showing details open modal dialogs and reload the list afterwards.
 * Deleting resets the storage places bound to the inventory and, for an inventory with a status
 * above 10, first demands an extra right and a confirmation and removes its log rows.
 */
using melveFen.Classes.Rechteverwaltung;
using System.Windows;
using System.Windows.Input;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace WMS.Views.Intern
{
    /// <summary>
    /// Inventurübersicht
    /// </summary>
    public partial class Inventur : BaseView
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="oMain">MainView</param>
        public Inventur(MainView oMain) : base(oMain)
        {
            InitializeComponent();
            lvInventur.ConfigurationElementId = 350;

            // Missing rights only flag the buttons; they stay in the view.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.WMSInventurAnlegen))
            {
                btNeuInventur.PermissionNeeded = true;
            }
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.WMSInventurLoeschen))
            {
                btDeleteInv.PermissionNeeded = true;
            }

            lTitle.Title = GlobalWMS.Instance.getFehlertext((int)Fehlertext.strInventur);
            btNeuInventur.Text = GlobalWMS.Instance.getFehlertext((int)Fehlertext.strNeueInventur);
            btDeleteInv.Text = GlobalWMS.Instance.getFehlertext((int)Fehlertext.strLoescheInventur);
            btDetails.Text = GlobalWMS.Instance.getFehlertext((int) Fehlertext.strDetails);

            // These three need a single selection, so they start disabled until
            // lvInventur_SelectionChanged enables them.
            btDeleteInv.IsEnabled = false;
            btPrint.IsEnabled = false;
            btDetails.IsEnabled = false;

            loadInventuren();
        }

        /// <summary>
        /// Inventuren des aktuellen Lagers laden
        /// </summary>
        private void loadInventuren()
        {
            // Only inventories of the current warehouse, newest kwmsinventur first.
            lvInventur.Initialize(cylatroWmsinventurList.getAllInventuren(GlobalWMS.Instance.cylatroWarenlager.kWarenLager), "kwmsinventur desc");
        }

        /// <summary>
        /// Neuladen
        /// </summary>
        public void Reload()
        {
            loadInventuren();
        }

        /// <summary>
        /// Farbbasierte Inventurdetailansicht nach Doppelklick/"Anzeigen"-Button öffnen
        /// </summary>
        private void loadInvDetails()
        {
            // No selection or several selected inventories do nothing.
            if (lvInventur.SelectedItems.Count == 1)
            {
                // The show right is checked again here because a double-click reaches this path
                // regardless of the Details button state.
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.WMSInventurAnzeigen))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strFehlendeRechte), MessageType.Error);
                    return;
                }
                // The inventory is reloaded by its key from the selected row rather than using the
                // row object itself.
                cylatroWmsinventur oInv = new cylatroWmsinventur(((cylatroObject)lvInventur.SelectedItem).GetInt32OrDefault("kWmsInventur"));
                Inventur_Details oView = new Inventur_Details(fr, oInv);
                ShowDialog(oView, true, 4000, false);
                loadInventuren(); //Update sobald das Fenster schließt
            }
        }

        /// <summary>
        /// Inventur löschen
        /// </summary>
        private void btDeleteInv_Click(object sender, RoutedEventArgs e)
        {
            if (lvInventur.SelectedItems.Count != 1)
            {
                return;
            }

            cylatroWmsinventur oInv = new cylatroWmsinventur(((cylatroObject)lvInventur.SelectedItem).GetInt32OrDefault("kWmsInventur"));

            //Inventuren, die schon begonnen sind, müssen vor dem Löschen zurückgebucht werden
            if (oInv.nStatus > 10)
            {
                // A status above 10 requires the extra right and then a Yes in the confirmation
                // dialog; any other answer returns before anything is changed.
                if (!Rechte.Instance.CheckRecht(BenutzerRecht.WMSInventurBegonneneLoeschen))
                {
                    ShowMessage(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strInventurLoeschenVerboten), MessageType.Error);
                    return;
                }

                cylatroMessageControl oMessage = new cylatroMessageControl();
                oMessage.InitControl(cylatroMessageControl.ControlMode.Frage, GlobalWMS.Instance.getFehlertext((int) Fehlertext.strInventurLoeschen),
                    GlobalWMS.Instance.getFehlertext((int) Fehlertext.strInventurUndoWarning));
                if (fr.ShowDialog(oMessage, false, 250) != ModalUserControl.ModalDialogResult.Yes)
                {
                    return;
                }

                // Log rows of the inventory are removed only in this branch.
                string cSQL = $@"Delete from tWmsInventurlog
                                                where tWmsInventurlog.kWmsInventur = {oInv.kWmsInventur}";

                DB.executeCommandSQL(cSQL);
            }

            // Runs for every deletion: places bound to the inventory get back nPreInvStatus, lose
            // the link and have nInvGezaehlt reset before the inventory row itself is deleted and
            // the list reloaded.
            string cSQL2 = $"Update tWarenlagerplatz set nStatus = nPreInvStatus, kWmsInventur = null, nInvGezaehlt = 0 where kWmsInventur = {oInv.kWmsInventur}";
            DB.executeCommandSQL(cSQL2);

            oInv.Delete();
            Reload();
        }

        /// <summary>
        /// Inventur drucken
        /// </summary>
        private void btPrint_Click(object sender, RoutedEventArgs e)
        {
            if (lvInventur.SelectedItems.Count != 1)
            {
                return;
            }

            // The print control is shown as an overlay first and only then handed the inventory
            // key.
            cylatroWmsinventur oInv = new cylatroWmsinventur(((cylatroObject)lvInventur.SelectedItem).GetInt32OrDefault("kWmsInventur"));
            cylatroDruckControl oControl = new cylatroDruckControl(fr);
            ShowOverlay(oControl);
            oControl.PushInformation(oInv.kWmsInventur);
        }

        /// <summary>
        /// Neuanlage einer Inventur
        /// </summary>
        private void btNeuInventur_Click(object sender, RoutedEventArgs e)
        {
            // The button stays disabled while the modal creation dialog is open and is enabled
            // again after the list reload.
            this.btNeuInventur.IsEnabled = false;
            Inventur_NeueInventur oView = new Inventur_NeueInventur(fr);
            ShowDialog(oView, true, 800, false);
            loadInventuren();
            this.btNeuInventur.IsEnabled = true;
        }

        /// <summary>
        /// farbbasierte Inventurdetailansicht bei Doppelklick öffnen
        /// </summary>
        private void lvInventur_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            loadInvDetails();
        }

        /// <summary>
        /// ggf. Buttons freischalten
        /// </summary>
        private void lvInventur_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Without the show right only Details is flagged and the handler returns, so Delete
            // and Print keep their state, disabled since construction.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.WMSInventurAnzeigen))
            {
                btDetails.PermissionNeeded = true;
                return;
            }

            if (lvInventur.SelectedItems.Count == 1)
            {
                // Exactly one selected inventory enables all three buttons at once; any other
                // count disables them together.
                btDetails.IsEnabled = btDeleteInv.IsEnabled = btPrint.IsEnabled = true;
            }
            else
            {
                btDetails.IsEnabled = btDeleteInv.IsEnabled = btPrint.IsEnabled = false;
            }
        }

        private void btDetails_Click(object sender, RoutedEventArgs e)
        {
            loadInvDetails();
        }

        /// <summary>
        /// Druckauftrag Inventurdifferenzliste
        /// </summary>
        private void btInvDifferenz_Click(object sender, RoutedEventArgs e)
        {
            // Independent of the selection: prints the difference list through
            // DruckModus.Inventurdifferenzliste, passing the title text and the 8 unchanged to the
            // print control.
            cylatroDruckControl oControl = new cylatroDruckControl(fr);
            ShowOverlay(oControl);
            oControl.PushInformation(cylatroDruckControl.DruckModus.Inventurdifferenzliste, "Inventurdifferenzliste Drucken", 8);
        }
    }
}
