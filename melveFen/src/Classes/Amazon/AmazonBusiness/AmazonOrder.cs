namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Order row mapped by column name, linking an order and its split order to the marketplace
    /// order id and user.
    /// </summary>
    public class AmazonOrder
    {
        [System.ComponentModel.DataAnnotations.Schema.Column("kBestellung")]
        public int AuftragID { get; set; }

        /// <summary>
        /// Holds the split-order key for the same order.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("kSplitbestellung")]
        public int SplitauftragID { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.Column("cOrderId")]
        public string ExterneAuftragsnummer { get; set; }

        /// <summary>
        /// The marketplace order number where a query names its column cAmazonReferenzId (the split orders' post-update
        /// writer): the same value as <see cref="ExterneAuftragsnummer"/>.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("cAmazonReferenzId")]
        public string AmazonReferenzId
        {
            get => ExterneAuftragsnummer;
            set => ExterneAuftragsnummer = value;
        }

        [System.ComponentModel.DataAnnotations.Schema.Column("kUser")]
        public int kUser { get; set; }
    }
}
