using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// One picked article of an order in the fulfilment network with its pick price, as the pick list (<c>PicksItem</c>) shows it.
    /// </summary>
    public class PicksEntity
    {
        public string Artikelnummer { get; set; }

        public string Bezeichnung { get; set; }

        public string LieferantenArtNr { get; set; }

        public decimal Anzahl { get; set; }

        public int kArtikel { get; set; }

        public int kBestellung { get; set; }

        public decimal PreisProPick { get; set; }

        public decimal? PreisInsg { get; set; }
    }
}
