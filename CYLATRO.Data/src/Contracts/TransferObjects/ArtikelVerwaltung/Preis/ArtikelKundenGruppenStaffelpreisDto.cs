using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// A tiered price of an item for one customer group.
    /// </summary>
    public class ArtikelKundenGruppenStaffelpreisDto
    {
        public KundenGruppeKey KundenGruppeKey { get; set; }
    }
}
