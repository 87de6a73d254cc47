/*
 * Shows a modal selection dialog over a given context view model and keeps the items the dialog
 * last reported as selected. ShowDialog subscribes to the form's selection-changed action, shows
 * the form, then unsubscribes before the form is disposed. SelectedAusgabeWege returns an empty
 * list if no selection was ever reported.
 */
using melveFen.Forms.KategorieDetails.Beschreibungen;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
using melveFen.Models.MVCModels.ViewModels;
using talteNor.Actions;
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.KategorieDetails
{
    public class AusgabeWegeAuswahlController
    {
        public AusgabeWegeAuswahlController(IAusgabeWegeAuswahlContextVm viewModel)
        {
            _viewModel = viewModel;
        }

        public IList<IAusgabeWegVm> SelectedAusgabeWege => _selectedAusgabeWege ??= new List<IAusgabeWegVm>();

        public DialogResult ShowDialog()
        {
            using var f = new AusgabeWegeAuswahlForm();
            
            // Subscribing before the view model is set and the form is shown means no selection
            // change reported from then on is missed.
            f.ActionSelectedItemsChanged.RunCompat += ActionSelectedItemsChanged;
            f.SetAusgabeWegeAuswahlContextVm(_viewModel);
            var dr = ((Form)f).ShowDialog();
            f.ActionSelectedItemsChanged.RunCompat -= ActionSelectedItemsChanged;
            
            return dr;
        }

        private void ActionSelectedItemsChanged(object sender, cylatroActionRunEventArgs<IAusgabeWegVm> e)
        {
            // Each report replaces the whole stored list, so the latest selection wins.
            _selectedAusgabeWege = e.SelectedItems;
        }

        private readonly IAusgabeWegeAuswahlContextVm _viewModel;

        private IList<IAusgabeWegVm>? _selectedAusgabeWege;
    }
}
