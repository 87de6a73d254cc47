/*
 * Holds the unit mappings in an ObservableCollection, so bound views see additions and removals.
 */
using System.Collections.ObjectModel;

namespace melveFen.EinheitenMigration.ViewModel
{
    public interface IEinheitenMigrationsContextViewModel
    {
        ObservableCollection<IEinheitenMigrationsMappingViewModel> Einheiten { get; set; }
    }
}
