/*
 * Shows the positions of one billing as a master list and keeps a detail list of itemized entries
 * in step with the selected position. AddDetailControl creates the vertical details control and,
 * inside it, the child AbrechnungEinzelnachweisController that is bound to the details control's
 * entry form. It must run before the public InitDatasource, which calls that child. Selecting a
 * position re-initializes the child with that position's key. Whenever the child's datasource
 * reports a change, this list reloads. One flag blocks deleting positions here and is handed to
 * the child to block deleting entries there.
 */
using melveFen.Forms.TorveTo.Forms.Abrechnung;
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
    using System.Collections.Generic;
    using System.Linq;
    using melveFen.Forms.TorveTo.Forms;
    using System;

    /// <summary>
    /// Class AbrechnungPositionenController.
    /// Implements the <see cref="TorveToControllerBase{AbrechnungPositionenListDatasource, AbrechnungPositionItem, AbrechnungPositionenFilter}" />
    /// </summary>
    /// <seealso cref="TorveToControllerBase{AbrechnungPositionenListDatasource, AbrechnungPositionItem, AbrechnungPositionenFilter}" />
    public class AbrechnungPositionenController : TorveToControllerBase<AbrechnungPositionenListDatasource, AbrechnungPositionItem, AbrechnungPositionenFilter>
    {
        #region fields

        /// <summary>
        /// Passed on to the child in PositionChanged. While true, CanDeletePosition returns false.
        /// </summary>
        private bool _bestellungVorhanden;
        /// <summary>
        /// The entry form inside the details control. RefreshDataAction asks it to reload.
        /// </summary>
        private FormBase _einzelnachweise;

        #endregion

        #region properties

        /// <summary>
        /// Stays null until AddDetailControl runs. Every method that uses the child depends on that
        /// order.
        /// </summary>
        public AbrechnungEinzelnachweisController EinzelnachweisController { get; private set; }

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AbrechnungPositionenController" /> class.
        /// </summary>
        /// <param name="form">The form.</param>
        public AbrechnungPositionenController(FormBase form) : base(form, true)
        {
            form.RefreshDataAction += RefreshDataAction;
        }

        #endregion

        #region methods

        /// <summary>
        /// Initializes the datasource.
        /// </summary>
        /// <param name="kAbrechnung">The k abrechnung.</param>
        /// <param name="bestellungVorhanden">if set to <c>true</c> [bestellung vorhanden].</param>
        public void InitDatasource(int kAbrechnung, bool bestellungVorhanden)
        {
            _bestellungVorhanden = bestellungVorhanden;
            
            // The billing key is written into the filter control's data source, which drives which
            // positions are listed.
            FilterControl.DataSource.Abrechnung = kAbrechnung;
            // Resets the child to position 0 without the block flag, so entries of an earlier
            // billing are not left showing.
            EinzelnachweisController.InitDatasource(0, false);
        }

        /// <summary>
        /// Initializes the datasource.
        /// </summary>
        protected override void InitDatasource()
        {
            Datasource = new AbrechnungPositionenListDatasource();
        }

        /// <summary>
        /// Adds the filter controls.
        /// </summary>
        protected override void AddFilterControls()
        {
            FilterControl.AddTextboxFilter(Properties.Resources.AbrechnungPositionenController_TextBoxFilterTitle_Artikel, "Artikel", filter => filter.Artikel);
        }

        /// <summary>
        /// Adds the detail control.
        /// </summary>
        protected override void AddDetailControl()
        {
            // The details control hosts the entry list. Its DatasourceChanged event is what moves
            // the child to another position.
            DetailControlVertical = true;
            var detailsControl = new AbrechnungPositionenDetailsControl();
            DetailsControl = detailsControl;
            DetailsControl.DatasourceChanged += PositionChanged;
            _einzelnachweise = detailsControl.Einzelnachweis;
            EinzelnachweisController = new AbrechnungEinzelnachweisController(_einzelnachweise);
            // Reloads the positions list whenever the entry list reports a change.
            EinzelnachweisController.Datasource.DataChanged += DatasourceOnDataChanged;
        }

        /// <summary>
        /// Adds the buttons.
        /// </summary>
        protected override void AddButtons()
        {
            DataViewControl.AddButtonAndMenuItem("btnDeletePosition", Properties.Resources.AbrechnungPositionenController_ButtonAndMenuItemText_PositionLoeschen, CanDeletePosition).Run += DeletePosition;
            DataViewControl.AddButtonAndMenuItem("btnEditHinweis", Properties.Resources.AbrechnungPositionenController_ButtonAndMenuItemText_HinweisBearbeiten, HinweisEditcondition).Run += EditHinweis;
        }

        /// <summary>
        /// Hinweis the editcondition.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>System.Boolean.</returns>
        private bool HinweisEditcondition(IList<AbrechnungPositionItem> items)
        {
            // True only for a non-null selection of exactly one position.
            return items is { Count: 1 };
        }

        /// <summary>
        /// Edits the hinweis.
        /// </summary>
        /// <param name="actionRunEventArgs">The action run event arguments.</param>
        private void EditHinweis(object sender, talteNor.Actions.ActionRunEventArgs<IList<AbrechnungPositionItem>> actionRunEventArgs)
        {
            AbrechnungPositionItem abrechnungPosition = actionRunEventArgs.Element.FirstOrDefault();
            if (abrechnungPosition is not null)
            {
                using HinweisView hinweisView = new();
                HinweisController hinweisController = new HinweisController(hinweisView);
                Action saveAction = () =>
                {
                    // Reads the position's Hinweis at OK time, after the binder has copied the
                    // edited text into it.
                    var result = TorveToRepository.Instance.UpdateAbrechnungPositionHinweis(abrechnungPosition.AbrechnungPositionKey, abrechnungPosition.Hinweis);
                    if (!result.Success)
                    {
                        // The exception reaches HinweisController's OK handler, which shows it and
                        // resets the item.
                        throw result.Exception;
                    }
                };                
                // Attached only while the modal dialog is open and removed right after, so
                // repeated edits do not stack save handlers.
                abrechnungPosition.SaveHinweisAction += saveAction;
                hinweisController.Datasource = abrechnungPosition;
                hinweisView.ShowDialog();
                abrechnungPosition.SaveHinweisAction -= saveAction;
            }
        }
        
        /// <summary>
        /// Refreshes the data action.
        /// </summary>
        private void RefreshDataAction()
        {
            Datasource.Refresh();
            // The entry form is reloaded only while at least one position is selected. With
            // nothing selected, the child is already showing position 0.
            if (DataViewControl.SelectedItems != null && DataViewControl.SelectedItems.Any())
            {
                _einzelnachweise.refreshData();
            }
        }

        /// <summary>
        /// Datasources the on data changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void DatasourceOnDataChanged(object sender, EventArgs eventArgs)
        {
            Datasource.Refresh();
        }

        /// <summary>
        /// Positions the changed.
        /// </summary>
        private void PositionChanged()
        {
            if (DetailsControl.Datasource is not null)
            {
                // Unsubscribing around InitDatasource keeps a DataChanged raised while the child's
                // filter is reset from reloading this list. The handler is attached again
                // afterwards.
                EinzelnachweisController.Datasource.DataChanged -= DatasourceOnDataChanged;
                // For example, selecting a position whose AbrechnungPos is 17 shows the entries of
                // position 17, and they can be deleted only if _bestellungVorhanden is false.
                EinzelnachweisController.InitDatasource(DetailsControl.Datasource.AbrechnungPos, _bestellungVorhanden);
                EinzelnachweisController.Datasource.DataChanged += DatasourceOnDataChanged;
            }
            else
            {
                // No position selected, so the entry list is cleared with position 0.
                EinzelnachweisController.Datasource.DataChanged -= DatasourceOnDataChanged;
                // Passing false here only affects the empty list's delete condition, because no
                // entries are shown for position 0.
                EinzelnachweisController.InitDatasource(0, false);
                EinzelnachweisController.Datasource.DataChanged += DatasourceOnDataChanged;
            }
        }

        /// <summary>
        /// Cans the delete position.
        /// </summary>
        /// <param name="abrechnungPositionItems">The abrechnung position items.</param>
        /// <returns>System.Boolean.</returns>
        private bool CanDeletePosition(IList<AbrechnungPositionItem> abrechnungPositionItems)
        {
            // Several positions may be deleted at once, but only while no order exists.
            return abrechnungPositionItems != null && abrechnungPositionItems.Any() && !_bestellungVorhanden;
        }

        /// <summary>
        /// Deletes the position.
        /// </summary>
        /// <param name="e">The <see cref="talteNor.Actions.ActionRunEventArgs{IList{AbrechnungPositionItem}}" /> instance containing the event data.</param>
        private void DeletePosition(object sender, talteNor.Actions.ActionRunEventArgs<IList<AbrechnungPositionItem>> e)
        {
            try
            {
                // The keys of all selected positions are deleted in one service call. The lines
                // after it run only if that call does not throw.
                FulfillmentCoreConnector.GetBillingService().DeleteBillingPos(e.Element.Select(a => a.AbrechnungPositionKey).ToList());
                Datasource.Refresh();
                // The deleted position's entries would otherwise stay in the detail list, so the
                // child is reset to position 0.
                EinzelnachweisController.InitDatasource(0, false);
            }
            catch (Exception exception)
            {
                // On failure the list is not refreshed, and the exception message is shown after
                // the resource text.
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Properties.Resources.AbrechnungPositionenController_DeletePositionError_Content + exception.Message, Properties.Resources.AbrechnungPositionenController_DeletePositionError_Caption, MessageBoxButton.OK, MessageBoxIcon.Error, false);
            }
        }

        #endregion
    }
}
