using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung
{
    /// <summary>
    /// The stock of an item in one warehouse.
    /// </summary>
    public class ArtikelLagerBestandDto
    {
        public WarenlagerKey WarenlagerKey { get; set; }

        /// <summary>
        /// The warehouse's type as shown; left empty by the gateway, it is filled from the warehouse.
        /// </summary>
        public string Lagertyp { get; set; }
    }
}
