using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// The Wawi price of an item for one customer group, net and gross after its discount, with the group's tiered prices.
    /// </summary>
    public class ArtikelWawiPreisDto
    {
        public ArtikelWawiPreisDto(ArtikelWawiNettopreisDto nettopreis, IEnumerable<ArtikelKundenGruppenStaffelpreisDto> staffelpreise)
        {
            this.NettopreisDto = nettopreis;
            this.Staffelpreise = staffelpreise.ToList();
        }

        public ArtikelWawiNettopreisDto NettopreisDto { get; private set; }

        public List<ArtikelKundenGruppenStaffelpreisDto> Staffelpreise { get; private set; }

        public decimal RabattierterNettopreis { get; set; }

        public decimal RabattierterBruttopreis { get; set; }
    }
}
