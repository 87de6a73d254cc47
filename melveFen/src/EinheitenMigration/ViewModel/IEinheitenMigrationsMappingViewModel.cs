/*
 * One mapping from an old unit text to a new Grundpreis quantity and unit, along with its related
 * articles. The Grundpreis unit text is get-only, so callers read it but never set it.
 */
using System.Collections.Generic;
using melveFen.EinheitenMigration.Model.BusinessObjects;

namespace melveFen.EinheitenMigration.ViewModel
{
    public interface IEinheitenMigrationsMappingViewModel
    {
        string AlterEinheitTxt { get; set; }
        double NeueGrundpreisMenge { get; set; }
        EinheitenMigrationsMassEinheit NeueGrundpreisEinheit { get; set; }
        string NeuegrundpreisEinheitText { get;}
        IList<EinheitenMigrationsArtikel> RelatedArtikelList { get; set; }
    }
}
