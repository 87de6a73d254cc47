using melveFen.Classes.Retouren.Business;
using melveFen.Classes.Retouren.Repository;
using melveFen.Classes.Retouren.Services;

namespace melveFen.Classes.Retouren
{
    /// <summary>	The one return service of the program, on the database's return numbers and article conditions. </summary>
    public static class RetoureServiceSingleton
    {
        private static RetoureService _instance;

        public static RetoureService Instance => _instance ??= new RetoureService(new RetoureRepository(), new DatabaseRetoureNumberGenerator(), ArtikelZustandService.Instance);
    }
}
