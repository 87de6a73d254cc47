/*
 * Builds one view model from a selector model and an editor model for sales units and another pair
 * for measuring units, all sharing the same languages and default language key. ShowDialog creates
 * the form on that view model, wires each selector view's add, delete and selection actions to its
 * selector model, and shows the form modally over the main window. The using declaration disposes
 * the form once it closes. Run loads all units and languages first and opens the dialog with them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.Einheiten.Editor;
using melveFen.Forms.Einstellungen.Einheiten.Selector;
using prireTec.Attributes;
using prireTec.classes.Models.Einheit;
using prireTec.classes.Models.Einheit.Mass;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Einheiten
{
    /// <summary>
    /// The unit management (036 CYLATRO_EinheitenVerwalten, and the article packages' "Einheiten verwalten"): the sales
    /// and measuring units with their names in the languages in use, read and written through the record layer.
    /// </summary>
    public class EinheitenVerwaltungController
    {
        private readonly IEinheitenVerwaltungViewModel _viewModel;

        public EinheitenVerwaltungController(IList<IEinheit> verkaufsEinheiten, IList<IMassEinheit> massEinheiten, IList<cylatroSpracheused> sprachen, int kStandardSprache)
        {
            // The editor models get only the language list; the selectors also get their units and
            // the default language key.
            _viewModel = new EinheitenVerwaltungViewModel(new VerkaufsEinheitSelectorViewModel(verkaufsEinheiten, sprachen, kStandardSprache), new VerkaufsEinheitEditorViewModel(sprachen),
                new MassEinheitenSelectorViewModel(massEinheiten, sprachen, kStandardSprache), new MassEinheitenEditorViewModel(sprachen));
        }

        /// <summary>
        /// Opens the unit management and returns when it is closed.
        /// </summary>
        [TesterVisible]
        public static void Run()
        {
            new EinheitenVerwaltungController(VerkaufsEinheit.AlleLaden(), MassEinheit.AlleLaden(), cylatroSpracheusedList.FindAll(), cylatroSpracheusedList.Standard.kSprache).ShowDialog();
        }

        public DialogResult ShowDialog()
        {
            using var frm = new EinheitenVerwaltungForm(_viewModel);
            Verbinden(frm.VerkaufsEinheitenSelectorView);
            Verbinden(frm.MassEinheitenSelectorView);
            // The wiring happens before ShowDialog, so the handlers are attached before the user
            // can act.
            return frm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
        }

        private void Verbinden(VerkaufsEinheitenSelectorView view)
        {
            IVerkaufsEinheitSelectorViewModel selector = _viewModel.VerkaufsEinheitSelectorViewModel;
            view.ActionRequestAddNewVerkaufsEinheit.Run += (sender, e) =>
            {
                // A new unit is created and added to the model's list. The list view rows are then
                // synchronised with the unit list before Auswaehlen selects the new unit in the
                // view.
                IEinheit neu = selector.CreateNewVerkaufsEinheit();
                selector.AddEinheit(neu);
                selector.SyncronizeListViewItemsWithVkEinheitList();
                view.Auswaehlen(neu);
            };
            view.ActionDeleteVerkaufsEinheit.Run += (sender, e) =>
            {
                // Deletes the units of all selected rows, then resynchronises the rows so the
                // removed units drop out.
                selector.DeleteVerkaufsEinheit(e.SelectedItems);
                selector.SyncronizeListViewItemsWithVkEinheitList();
            };
            // A cleared selection passes null, so the editor receives no unit.
            view.ActionSelectedItemsChanged.Run += (sender, e) => selector.SelectEinheit(e.SelectedItem?.Einheit);
            // The cast requires the selector's unit list to implement IBindingList; otherwise it
            // throws InvalidCastException.
            NamenFolgen((IBindingList)selector.EinheitList, view);
        }

        private void Verbinden(MassEinheitenSelectorView view)
        {
            IMassEinheitenSelectorViewModel selector = _viewModel.MassEinheitSelectorViewModel;
            view.ActionRequestAddNewMassEinheit.Run += (sender, e) =>
            {
                IMassEinheit neu = selector.CreateNewMassEinheit();
                selector.AddEinheit(neu);
                selector.SyncronizeListViewItemsWithMassEinheitList();
                view.Auswaehlen(neu);
            };
            view.ActionDeleteMassEinheit.Run += (sender, e) =>
            {
                selector.DeleteMassEinheit(e.SelectedItems);
                selector.SyncronizeListViewItemsWithMassEinheitList();
            };
            view.ActionSelectedItemsChanged.Run += (sender, e) => selector.SelectEinheit(e.SelectedItem?.Einheit);
            NamenFolgen((IBindingList)selector.EinheitList, view);
        }

        /// <summary>A unit renamed in its editor shows its new name in the list.</summary>
        private static void NamenFolgen<TEinheit, TZeile>(IBindingList einheiten, EinheitenSelectorView<TEinheit, TZeile> view) where TEinheit : class where TZeile : class
        {
            einheiten.ListChanged += (sender, e) =>
            {
                // Only ItemChanged refreshes the names; additions and deletions are covered by the
                // synchronisation that runs after add and delete.
                if (e.ListChangedType == ListChangedType.ItemChanged)
                    view.NamenAktualisieren();
            };
        }
    }
}
