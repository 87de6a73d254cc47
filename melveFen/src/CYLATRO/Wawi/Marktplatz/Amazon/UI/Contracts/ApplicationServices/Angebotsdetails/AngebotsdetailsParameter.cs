namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts.ApplicationServices.Angebotsdetails
{
    /// <summary>
    /// The offer the details dialog opens: the Amazon platform (nPlattform), the account (kUser) and the seller's SKU.
    /// </summary>
    public class AngebotsdetailsParameter
    {
        public int PlattformId { get; set; }

        public string SellerSku { get; set; }

        public int UserId { get; set; }
    }
}
