/*
 * Lists the itemized billing entries of one billing position and offers deleting them, editing one
 * entry's note, and opening the linked object on double-click. The list stays empty until the
 * public InitDatasource overload fills the filter with a position key, the workflow object types
 * found for it, and a flag that blocks deletion. Deleting and the form's refresh request both
 * reload the same datasource. A note is edited in a modal HinweisView: a save lambda is attached
 * to the item only while the dialog is open, and the HinweisController's OK handler calls it.
 */
using melveFen.Forms.TorveTo.Forms.Hinweis;
using melveFen.Forms.TorveTo.Models.Abrechnung;
using melveFen.WawiKern;
using prireTec.BusinessLayer.TorveTo.Abrechnung;
using prireTec.DbaLayer.TorveTo.Repository;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.TorveTo.Contoller
{
    using melveFen.Forms.TorveTo.Forms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.Data.Contracts.TransferObjects.Workflow;

    /// <summary>
    /// Class AbrechnungEinzelnachweisController.
    /// Implements the <see cref="TorveToControllerBase{AbrechnungEinzelnachweisListDatasource, AbrechnungEinzelnachweisItem, AbrechnungEinzelnachweisFilter}" />
    /// </summary>
    /// <seealso cref="TorveToControllerBase{AbrechnungEinzelnachweisListDatasource, AbrechnungEinzelnachweisItem, AbrechnungEinzelnachweisFilter}" />
    public class AbrechnungEinzelnachweisController: TorveToControllerBase<AbrechnungEinzelnachweisListDatasource, AbrechnungEinzelnachweisItem, AbrechnungEinzelnachweisFilter>
    {
        #region fields

        /// <summary>
        /// Set only by InitDatasource(int, bool). While true, CanDeleteEinzelnachweis returns
        /// false, so the delete button and menu item stay disabled.
        /// </summary>
        private bool _bestellungVorhanden;

        #endregion

        #region properties

        /// <summary>
        /// The position key last passed to InitDatasource and copied into the filter. The positions
        /// controller passes 0 when no position is selected.
        /// </summary>
        public int AbrechnungPos { get; set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AbrechnungEinzelnachweisController" /> class.
        /// </summary>
        /// <param name="form">The form.</param>
        public AbrechnungEinzelnachweisController(FormBase form) : base(form, true)
        {
            // Lets a refresh requested by the hosting form reload this list without going through
            // the positions controller.
            form.RefreshDataAction += RefreshDataAction;
        }

        #endregion

        #region methods
        
        /// <summary>
        /// Refreshes the data action.
        /// </summary>
        private void RefreshDataAction()
        {
            Datasource.Refresh();
        }
        
        /// <summary>
        /// Initializes the datasource.
        /// </summary>
        protected override void InitDatasource()
        {
            // Must have run before the public overload, which writes into Datasource.Filter.
            Datasource = new AbrechnungEinzelnachweisListDatasource();
        }

        /// <summary>
        /// Initializes the datasource.
        /// </summary>
        /// <param name="kAbrechnungPos">The k abrechnung position.</param>
        /// <param name="bestellungVorhanden">if set to <c>true</c> [bestellung vorhanden].</param>
        public void InitDatasource(int kAbrechnungPos, bool bestellungVorhanden)
        {
            _bestellungVorhanden = bestellungVorhanden;
            AbrechnungPos = kAbrechnungPos;

            // Asks the repository for the workflow object type ids linked to this position. They
            // are cast to WorkflowObjectId before they reach the filter.
            List<int> facilities = TorveToRepository.Instance.GetWorkflowObjectsForBestellpos(AbrechnungPos);
            Datasource.Filter.AddWorkflowObjects(facilities.Select(a => (WorkflowObjectId)a).ToList());
            Datasource.Filter.AbrechnungPos = AbrechnungPos;
            // Selects All instead of one of the added types, so entries of every linked object
            // type are shown.
            Datasource.Filter.SelectedWorkflowObjectId = WorkflowObjectId.All;
        }

        /// <summary>
        /// Adds the filter controls.
        /// </summary>
        protected override void AddFilterControls()
        {
            FilterControl.AddTextboxFilter(Properties.Resources.AbrechnungEinzelnachweisController_FilterControlFilterTitle_Name, "Name", filter => filter.Name);
        }

        /// <summary>
        /// Adds the detail control.
        /// </summary>
        protected override void AddDetailControl()
        {
        }

        /// <summary>
        /// Adds the buttons.
        /// </summary>
        protected override void AddButtons()
        {
            // The button is enabled only while CanDeleteEinzelnachweis holds for the current
            // selection.
            DataViewControl.AddButtonAndMenuItem("btnDeleteEinzelnachweis", Properties.Resources.AbrechnungEinzelnachweisController_ButtonAndMenuItemName_EinzelnachweisLoeschen, CanDeleteEinzelnachweis).Run += DeleteEinzelnachweis;
            DataViewControl.ActionItemDoubleClick.Run += ActionItemDoubleClickOnRun;
            // The note button uses HinweisEditcondition, so it is enabled only for a single
            // selected entry.
            DataViewControl.AddButtonAndMenuItem("btnEditHinweis", Properties.Resources.AbrechnungEinzelnachweisController_ButtonAndMenuItemName_HinweisBearbeiten, HinweisEditcondition).Run += EditHinweis;
        }

        /// <summary>
        /// Hinweis the editcondition.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>System.Boolean.</returns>
        private bool HinweisEditcondition(IList<AbrechnungEinzelnachweisItem> items)
        {
            // The property pattern is false for null, for an empty selection and for two or more
            // items.
            return items is { Count: 1 };
        }

        /// <summary>
        /// Edits the hinweis.
        /// </summary>
        /// <param name="actionRunEventArgs">The <see cref="talteNor.Actions.ActionRunEventArgs{System.Collections.Generic.IList{AbrechnungEinzelnachweisItem}}" /> instance containing the event data.</param>
        private void EditHinweis(object sender, talteNor.Actions.ActionRunEventArgs<IList<AbrechnungEinzelnachweisItem>> actionRunEventArgs)
        {
            // The condition allows exactly one item, but FirstOrDefault still returns null on an
            // empty list, and the null check below then does nothing.
            AbrechnungEinzelnachweisItem abrechnungEinzelnachweisItem = actionRunEventArgs.Element.FirstOrDefault();
            if (abrechnungEinzelnachweisItem is not null)
            {
                using HinweisView hinweisView = new();
                HinweisController hinweisController = new HinweisController(hinweisView);
                Action saveAction = () =>
                {
                    // Reads Hinweis when OK is pressed, not when the lambda is built, so the text
                    // the binder wrote into the item from the dialog is what gets stored.
                    var result = TorveToRepository.Instance.UpdateAbrechnungEinzelnachweisHinweis(abrechnungEinzelnachweisItem.AbrechnungEinzelnachweisKey, abrechnungEinzelnachweisItem.Hinweis);
                    if (!result.Success)
                    {
                        // Rethrowing lets HinweisController's OK handler catch the failure, show
                        // the message and reset the item, instead of closing the dialog.
                        throw result.Exception;
                    }
                };
                // The handler is attached only for the lifetime of the dialog, so no other code
                // path saves this item's note through this lambda.
                abrechnungEinzelnachweisItem.SaveHinweisAction += saveAction;
                hinweisController.Datasource = abrechnungEinzelnachweisItem;
                // ShowDialog blocks until the view closes. The view is disposed when the using
                // scope ends.
                hinweisView.ShowDialog();
                // Detaching after the dialog closes keeps a second edit of the same item from
                // running two save lambdas.
                abrechnungEinzelnachweisItem.SaveHinweisAction -= saveAction;
            }
        }

        /// <summary>
        /// Actions the item double click on run.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="talteNor.Actions.ActionRunEventArgs{AbrechnungEinzelnachweisItem}" /> instance containing the event data.</param>
        private void ActionItemDoubleClickOnRun(object sender, talteNor.Actions.ActionRunEventArgs<AbrechnungEinzelnachweisItem> e)
        {
            // A double-click carries a single item, not a list, and a null item is ignored.
            var torveToKey = e.Element;
            if (torveToKey != null)
                switch (torveToKey.nObjekt)
                {
                    case WorkflowObjectId.Artikel:
                        ShowArtikel(torveToKey.kObjektPk);
                        break;
                    case WorkflowObjectId.Lieferantenbestellung:
                        ShowLieferantenbestellung(torveToKey.kObjektPk);
                        break;
                    case WorkflowObjectId.Auftrag:
                        ShowAuftrag(torveToKey.kObjektPk);
                        break;
                    case WorkflowObjectId.Lieferschein:
                        ShowLieferschein(torveToKey.kObjektPk);
                        break;
                    default:
                        // Defined enum values without a case of their own do nothing. Only a
                        // number outside the enum throws.
                        if (!Enum.IsDefined(typeof(WorkflowObjectId), torveToKey.nObjekt))
                            throw new ArgumentOutOfRangeException();
                        break;
                }
        }

        /// <summary>
        /// Cans the delete einzelnachweis.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>System.Boolean.</returns>
        private bool CanDeleteEinzelnachweis(IList<AbrechnungEinzelnachweisItem> items)
        {
            // Unlike the note button, this allows any number of selected entries, but only while
            // no order exists.
            return items != null && items.Any() && !_bestellungVorhanden;
        }

        /// <summary>
        /// Deletes the einzelnachweis.
        /// </summary>
        /// <param name="e">The <see cref="talteNor.Actions.ActionRunEventArgs{IList{AbrechnungEinzelnachweisItem}}" /> instance containing the event data.</param>
        private void DeleteEinzelnachweis(object sender, talteNor.Actions.ActionRunEventArgs<IList<AbrechnungEinzelnachweisItem>> e)
        {
            try
            {
                // All selected keys are deleted in one service call. The list is reloaded only
                // when that call does not throw.
                FulfillmentCoreConnector.GetBillingService().DeleteBillingPosItemized(e.Element.Select(a => a.AbrechnungEinzelnachweisKey).ToList());
                Datasource.Refresh();
            }
            catch (Exception exception)
            {
                // On failure the list is left unrefreshed, and the exception text is appended to
                // the resource message.
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(Properties.Resources.AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Context + exception.Message, Properties.Resources.AbrechnungEinzelnachweisController_DeleteEinzelnachweisError_Caption, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
        }
        #endregion
    }
}
