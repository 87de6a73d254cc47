using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// The shop net price of an item for one customer group, with its discount in percent.
    /// </summary>
    public class ArtikelShopNettopreisDto : ArtikelNettopreisDto
    {
        public KundenGruppeKey KundenGruppeKey { get; set; }

        public decimal Rabatt { get; set; }
    }
}
