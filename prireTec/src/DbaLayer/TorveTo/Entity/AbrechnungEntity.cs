using System;

namespace prireTec.DbaLayer.TorveTo.Entity
{
    /// <summary>
    /// A fulfilment billing (FulfillmentNetwork.tAbrechnung) with its merchant's name, its customer's name and the user who
    /// made it, as the billing list shows it. The flags are 1 for yes.
    /// </summary>
    public class AbrechnungEntity
    {
        public int kAbrechnung { get; set; }

        public string cHaendler { get; set; }

        public string cVorname { get; set; }

        public string cName { get; set; }

        public string cBenutzer { get; set; }

        public string cAbrechnungsNummer { get; set; }

        public string cAnmerkung { get; set; }

        public DateTime? dAbrechnungVon { get; set; }

        public DateTime? dAbrechnungBis { get; set; }

        public DateTime? dAuftragErstellt { get; set; }

        public int nAktiveAbrechnung { get; set; }

        public int nAuftragErstellt { get; set; }

        public int? kBestellung { get; set; }

        public int kFulfillmentLieferant { get; set; }

        public int kKunde { get; set; }
    }
}
