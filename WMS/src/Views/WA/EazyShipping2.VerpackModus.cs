namespace WMS.Views.WA
{
    public partial class EazyShipping2
    {
        /// <summary>
        /// How an order is packed (spWMSVerpackeEazyshipping's @nVerpackModus). Moved here from EazyShipping2.Typen.cs so
        /// that the packing list (BestellungsPackListe) compiles before the packing view; Paketeschicken and SchnellPacken,
        /// which the view names, follow the first three.
        /// </summary>
        public enum VerpackModus
        {
            Standard,
            Splitt,
            Packtisch,
            Paketeschicken,
            SchnellPacken
        }
    }
}
