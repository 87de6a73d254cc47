using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// An itemised entry of a billing position (FulfillmentNetwork.tAbrechnungEinzelnachweis): the object it was charged
    /// for (nObjekt a workflow object id, kObjektPk its key).
    /// </summary>
    public class AbrechnungEinzelnachweisEntity
    {
        public int kAbrechnungEinzelnachweis { get; set; }

        public string cName { get; set; }

        public string cHinweis { get; set; }

        public decimal? fAnzahl { get; set; }

        public DateTime? dErstellt { get; set; }

        public int nObjekt { get; set; }

        public int kObjektPk { get; set; }
    }
}
