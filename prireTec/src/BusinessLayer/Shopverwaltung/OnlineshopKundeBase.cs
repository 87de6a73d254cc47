namespace prireTec.BusinessLayer.Shopverwaltung
{
    /// <summary>
    /// A row of the marketplace window's new shop customers: a customer that a shop sent and the program has not taken
    /// over yet (dbo.tinetkunde). The customer group is the one the list lets the user choose before activating.
    /// </summary>
    public class OnlineshopKundeBase
    {
        public int InetKundeId { get; set; }

        /// <summary>The shop (dbo.tShop.kShop) that sent the customer.</summary>
        public int ShopId { get; set; }

        public int? KundenGruppeId { get; set; }

        public string Firma { get; set; }

        public string Nachname { get; set; }

        public string Vorname { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Mail { get; set; }

        public string Benutzername { get; set; }

        public string Strasse { get; set; }

        public string PLZ { get; set; }

        public string Stadt { get; set; }

        public string Land { get; set; }

        public string USTID { get; set; }
    }
}
