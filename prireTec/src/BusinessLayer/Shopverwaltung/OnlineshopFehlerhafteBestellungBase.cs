using System;

namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// A row of the marketplace window's faulty shop orders: an order that a shop sent and the program could not take
    /// over (dbo.tInetBestellung), with its billing and delivery address.
    /// </summary>
    public class OnlineshopFehlerhafteBestellungBase
    {
        public int InetBestellungId { get; set; }

        /// <summary>The shop (dbo.tShop.kShop) that sent the order.</summary>
        public int ShopId { get; set; }

        public DateTime? Timestamp { get; set; }

        public string InetBestNr { get; set; }

        public string RechnungFirma { get; set; }

        public string RechnungName { get; set; }

        public string RechnungVorname { get; set; }

        public string RechnungStrasse { get; set; }

        public string RechnungPlz { get; set; }

        /// <summary>The billing address's city: the list's column "Kunde Ort" reads it under this name.</summary>
        public string RechnungPLZ { get; set; }

        public string RechnungLand { get; set; }

        public string RechnungTel { get; set; }

        public string RechnungMail { get; set; }

        public string LieferFirma { get; set; }

        public string LieferName { get; set; }

        public string LieferVorname { get; set; }

        public string LieferStrasse { get; set; }

        public string LieferPlz { get; set; }

        public string LieferOrt { get; set; }

        public string LieferLand { get; set; }

        public string LieferTel { get; set; }

        public string LieferMail { get; set; }

        public string Kommentar { get; set; }
    }
}
