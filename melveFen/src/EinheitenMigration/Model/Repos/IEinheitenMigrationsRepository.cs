/*
 * Repository for the Einheiten migration: it loads all articles, saves them one at a time and has
 * a separate Commit.
 */
using System.Collections.Generic;
using melveFen.EinheitenMigration.Model.BusinessObjects;

namespace melveFen.EinheitenMigration.Model.Repos
{
    public interface IEinheitenMigrationsRepository
    {
        IList<EinheitenMigrationsArtikel> GetAllArtikles();
        void SaveArtikel(EinheitenMigrationsArtikel artikel);
        void Commit();
    }
}
