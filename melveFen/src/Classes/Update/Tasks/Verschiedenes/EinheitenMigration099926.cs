/*
 * Runs the units migration by passing the database connection string to
 * EinheitenMigrationsService; this task declares no Progress property.
 */
using melveFen.EinheitenMigration;
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    internal class EinheitenMigration099926 : IUpdateTaskGui
    {
        public VersionCYLATRO StartVersion => new VersionCYLATRO("0.0.9926");

        public int Sort => 0;

        public void Run()
        {
            EinheitenMigrationsService service = new EinheitenMigrationsService(DB.conString);
            service.Run();
        }
    }
}
