using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis
{
    /// <summary>
    /// The price of an item that one customer pays, net and gross, with the customer's tiered prices.
    /// </summary>
    public class ArtikelKundenIndividuellerPreisDto
    {
        public ArtikelKundenIndividuellerPreisDto(ArtikelKundenIndividuellerNettoPreisDto nettopreis, IEnumerable<ArtikelKundenStaffelpreisDto> staffelpreise)
        {
            this.NettopreisDto = nettopreis;
            this.Staffelpreise = staffelpreise.ToList();
        }

        public ArtikelKundenIndividuellerNettoPreisDto NettopreisDto { get; private set; }

        public List<ArtikelKundenStaffelpreisDto> Staffelpreise { get; private set; }

        public decimal Nettopreis { get; set; }

        public decimal Bruttopreis { get; set; }
    }
}
