/*
 * Dialog for managing import templates: the left list is bound to the template collection through
 * a binder, and the right panel shows the details of the selected template. The constructor wires
 * the Add and Delete actions to the list, the buttons, the context menu and the Delete key.
 * Changing the selection hands the selected item to the details panel.
 */
using System;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.classes.solsaTec;
using mellaRel;

namespace melveFen.Forms.Einstellungen.ImportExport.SendungsdatenImport
{
    internal partial class VorlagenVerwaltung : cylatroDialog
    {
        /// <summary>
        /// Only forwards to the details control and stores nothing itself.
        /// </summary>
        public Action<cylatroSendungsdatenimportvorlage> ActionVorschau
        {
            get { return vorlagenDetails1.ActionVorschau; }
            set { vorlagenDetails1.ActionVorschau = value; }
        }

        public VorlagenVerwaltung()
        {
            ActionAdd = cylatroActionFactory.Add<cylatroSendungsdatenimportvorlage>();
            ActionDelete = cylatroActionFactory.Delete<cylatroSendungsdatenimportvorlage>();
            InitializeComponent();

            // Must come after InitializeComponent, because the Vorlagen list does not exist before
            // it.
            DataBinder = new cylatroListViewExBinder<cylatroSendungsdatenimportvorlage>(Vorlagen);
            DataBinder.BindAction(ActionAdd, ActionDelete);

            DataBinder.BindKeyDelete(ActionDelete);

            ActionAdd.Bind(ButtonErstellen, ctxMenuErstellen);
            ActionDelete.Bind(ButtonLöschen, ctxMenuLöschen);
            SetupDialogButtons();
            GenerateLisViewHeaders();
        }

        private void SetupDialogButtons()
        {
            var btnOk = cylatroDialogFooter1.getButton(cylatroFooterType.OK);
            btnOk.DialogResult = DialogResult.OK;
            // Setting CancelButton also makes Escape close the dialog with Cancel.
            CancelButton = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
            CancelButton.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Makes every header unclickable and shows only the "bezeichnung" column, 250 wide.
        /// </summary>
        private void GenerateLisViewHeaders()
        {
            foreach (var eHeader in DataBinder.AvailableHeaders.Values)
            {
                eHeader.Clickable = false;
            }

            DataBinder.AvailableHeaders["bezeichnung"].Size = 250;

            DataBinder.SelectHeaders("bezeichnung");
        }

        private void Vorlagen_SelectedIndexChanged(object sender, EventArgs e)
        {
            vorlagenDetails1.DataSource = DataBinder.SelectedItem;
        }
    }
}
