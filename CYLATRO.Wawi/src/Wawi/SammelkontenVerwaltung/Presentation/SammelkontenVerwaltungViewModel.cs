/*
 * Bundles what the view binds to: the list view model supplied by the controller's list view
 * controller, and the command set with the reload of the accounts.
 */
using CYLATRO.Wawi.ListView.Contracts;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    public class SammelkontenVerwaltungViewModel
    {
        public SammelkontenVerwaltungViewModel(IListViewModel<SammelkontenItemViewModel> listViewModel, ISammelKontenViewModelCommands commands)
        {
            ListViewModel = listViewModel;
            Commands = commands;
        }

        public IListViewModel<SammelkontenItemViewModel> ListViewModel { get; }

        public ISammelKontenViewModelCommands Commands { get; }
    }
}
