using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// The net price of an item that one customer pays.
    /// </summary>
    public class ArtikelKundenIndividuellerNettoPreisDto : ArtikelNettopreisDto
    {
        public KundeKey KundeKey { get; set; }
    }
}
