namespace WMS.Views.WA
{
    public partial class EazyShipping2
    {
        /// <summary>
        /// How an order is packed (spWMSVerpackeEazyshipping's @nVerpackModus): whole, split off, at the packing table, parcels
        /// sent, packed fast. The first commit gives no numbers; they are chosen in sequence.
        /// </summary>
        public enum VerpackModus
        {
            Standard = 0,
            Splitt = 1,
            Packtisch = 2,
            Paketeschicken = 3,
            SchnellPacken = 4
        }
    }
}
