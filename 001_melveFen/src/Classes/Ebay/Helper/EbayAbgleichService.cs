// Stand-in: the eBay sync, which works through the eBay API; the first commit does not hold it and the API cannot be had here.
namespace melveFen.Classes.Ebay.Helper
{
    public static class EbayAbgleichService
    {
        /// <summary>
        /// Runs no sync; cRetValue says so.
        /// </summary>
        public static void ExecuteEbayAbgleich(int nUpdateBilderBeschreibung, int nGuiMode, out string cRetValue)
        {
            cRetValue = "eBay-Abgleich nicht verfügbar";
        }
    }
}
