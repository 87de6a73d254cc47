using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// The shop price of an item for one customer group, net and gross after its discount, with the group's tiered prices.
    /// </summary>
    public class ArtikelShopPreisDto
    {
        public ArtikelShopPreisDto(ArtikelShopNettopreisDto nettopreis, IEnumerable<ArtikelKundenGruppenStaffelpreisDto> staffelpreise)
        {
            this.NettopreisDto = nettopreis;
            this.Staffelpreise = staffelpreise.ToList();
        }

        public ArtikelShopNettopreisDto NettopreisDto { get; private set; }

        public List<ArtikelKundenGruppenStaffelpreisDto> Staffelpreise { get; private set; }

        public decimal RabattierterNettopreis { get; set; }

        public decimal RabattierterBruttopreis { get; set; }
    }
}
