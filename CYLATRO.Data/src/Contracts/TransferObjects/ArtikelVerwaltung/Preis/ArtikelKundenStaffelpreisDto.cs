using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// A tiered price of an item for one customer.
    /// </summary>
    public class ArtikelKundenStaffelpreisDto
    {
        public KundeKey KundeKey { get; set; }
    }
}
