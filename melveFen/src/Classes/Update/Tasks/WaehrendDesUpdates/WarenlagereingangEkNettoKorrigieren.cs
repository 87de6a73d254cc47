using CYLATRO.Database;
using CYLATRO.Database.Services.Eingangsrechnung;
using melveFen.Classes.Update.Interface;
using System;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates
{
    internal sealed class WarenlagereingangEkNettoKorrigieren : IInlineUpdateTask
    {
        private readonly int sort;
        private readonly Version version;

        /// <summary>
        /// No code assigns sort, so Sort reports the int default of 0.
        /// </summary>
        public int Sort => sort;
        public Version Version => version;
        
        public WarenlagereingangEkNettoKorrigieren()
        {
            version = new Version(1, 6, 4, 0);
        } 

        public void Run()
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            using (var service = new EingangsrechnungGldService(connection))
            {
                service.KorrigiereWarenlagereingangEkNetto();
            }
        }
    }
}
