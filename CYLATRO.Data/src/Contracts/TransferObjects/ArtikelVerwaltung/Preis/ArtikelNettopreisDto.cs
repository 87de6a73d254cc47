using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// A net price of an item with the tax class that its gross price is computed from.
    /// </summary>
    public abstract class ArtikelNettopreisDto
    {
        public decimal Nettopreis { get; set; }

        public SteuerklasseKey SteuerklasseKey { get; set; }
    }
}
