/*
 * Wires model, list view and screen view model together: construction sets the list's data source
 * and its refresh on model changes, and OnInitialize triggers the first load. The load command
 * then reloads through the same model.
 */
using System.Linq;
using CYLATRO.Mvvm.DataSource;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.SammelkontenVerwaltung.Domain;

namespace CYLATRO.Wawi.SammelkontenVerwaltung.Presentation
{
    /// <summary>
    /// The collective accounts screen: its list shows the accounts of the model, anew each time the model has loaded
    /// them; initializing it loads them.
    /// </summary>
    public class SammelkontenVerwaltungController : WawiContentControllerBase<SammelkontenVerwaltungViewModel>
    {
        private readonly SammelkontenVerwaltungModel _model;
        private readonly IListViewController<SammelkontenItemViewModel> _listViewController;

        public SammelkontenVerwaltungController(SammelkontenVerwaltungModel model, IListViewController<SammelkontenItemViewModel> listViewController)
        {
            _model = model;
            _listViewController = listViewController;
            // The data source is a function, so each refresh builds fresh row view models from the
            // model's current list rather than keeping the rows of an earlier load.
            _listViewController.DataSource = new ObservableDataSource<SammelkontenItemViewModel>(
                () => _model.CurrentSammelkontenVerwaltung.Select(sammelkonto => new SammelkontenItemViewModel(sammelkonto)).ToList());
            // Refreshes without a splash screen on each model change, whether the load came from
            // OnInitialize or from the load command.
            _model.CurrentSammelkontenVerwaltungChanged += (_, _) => _listViewController.RefreshData(showSplashScreen: false);
            ViewModel = new SammelkontenVerwaltungViewModel(_listViewController.ViewModel, new SammelKontenViewModelCommands(_model));
        }

        protected override void OnInitialize()
        {
            _model.LoadSammelkonten();
        }
    }
}
