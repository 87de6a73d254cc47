/*
 * Fills the migration dialog's view model with the active warehouses that qualify as migration
 * targets and preselects the first one. It returns the chosen warehouse key only while the migrate
 * option is checked. The constructor creates the view model, and OnInitialize loads the list
 * before the base initialization runs.
 */
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.QueryTools;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using prireTec;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    public class MigrateMindestbestaendeToWarenlagerController : WawiContentControllerBase<MigrateMindestbestaendeToWarenlagerViewModel>
    {
        public MigrateMindestbestaendeToWarenlagerController()
        {
            ViewModel = new MigrateMindestbestaendeToWarenlagerViewModel();
        }

        protected override void OnInitialize()
        {
            ViewModel.AvailableWarenlager = new ObservableCollection<WarenlagerViewModel>(BuildAvailableWarenlager());
            // First() throws InvalidOperationException when no warehouse passes the filter, so an
            // empty list stops initialization.
            ViewModel.SelectedWarenlager = ViewModel.AvailableWarenlager.First();
            base.OnInitialize();
        }

        private WarenlagerViewModel[] BuildAvailableWarenlager()
        {
            // The connection from DB.ConnectionFactory is disposed when the list is built.
            using (var db = DB.ConnectionFactory())
            {
                // Each entry is labelled "cName - cBeschreibung (kWarenlager)".
                var result = db.Query<WarenlagerEntity>(@"SELECT " +
                                                        QueryBuilder.GetColumnsToSelect<WarenlagerEntity>() +
                                                        " FROM [tWarenlager]" +
                                                        "WHERE nAktiv = 1"
                    ).Where(x =>
                    {
                        // Fulfillment modes Eigene and Auftragsabwicklung are always excluded; any
                        // other mode qualifies when nLagerPlatzVerwaltung is 1 or kQuellLager is
                        // not positive. E.g. kQuellLager 0 passes, kQuellLager 5 with
                        // nLagerPlatzVerwaltung 0 is dropped.
                        return (x.nFulfillment) switch
                        {
                            (int) WarenlagerInfo.Fulfillment.Eigene => false,
                            (int) WarenlagerInfo.Fulfillment.Auftragsabwicklung => false,
                            _ => x.nLagerPlatzVerwaltung == 1 ||
                                 !(x.kQuellLager > 0)
                        };
                    }).Select(x => new WarenlagerViewModel(new CYLATRO.Data.Contracts.Keys.WarenlagerKey(x.kWarenlager), x.cName + " - " + x.cBeschreibung + " (" + x.kWarenlager + ")"))
                    .ToArray();
                return result;
            }
        }

        internal CYLATRO.Data.Contracts.Keys.WarenlagerKey GetSelectedWarenlagerKey()
        {
            // A null or false MindestbestandUmbuchenChecked returns null instead of the selected
            // warehouse's key.
            if (!ViewModel.MindestbestandUmbuchenChecked.HasValue || !ViewModel.MindestbestandUmbuchenChecked.Value)
            {
                return null;
            }

            return ViewModel.SelectedWarenlager.Key;
        }
    }
}
