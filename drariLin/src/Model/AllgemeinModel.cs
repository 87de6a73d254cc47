/*
 * Plain data holder for article and warehouse-place lists, a selected article, quantities,
 * packaging data and a place key.
 */
using System.Collections;
using drariLin.Core.Model;

namespace drariLin.Model
{
    public class AllgemeinModel : BaseModel
    {
        /// <summary>
        /// The four ArrayList fields start empty, so they are not null unless reassigned; lGebinde
        /// has no initializer and starts null.
        /// </summary>
        public ArrayList lArtikel = new ArrayList();

        public ArrayList lWarenlagerPlaetze = new ArrayList();

        public ArrayList lWarenlagerPlaetzeLeer = new ArrayList();

        public ArrayList lAlleArtikel = new ArrayList();

        public ArtikelModel oArtikel { get; set; }

        public decimal fMenge { get; set; }

        public decimal fMengeMax { get; set; }

        public int nGebindeFaktor { get; set; }

        public ArrayList lGebinde { get; set; }

        public bool bAbgelaufenesMHDNichtEinbuchen { get; set; }

        public int nAnzahlGes { get; set; }

        public int kWarenLagerPlatz { get; set; }
    }
}
