// Stand-in: the check of an article's Amazon offers before it is deleted, which works through the Amazon API; the first commit does not hold it and the API cannot be had here.
namespace melveFen.Classes
{
    public static class AmazonAngebotLoeschen
    {
        /// <summary>
        /// Checks nothing.
        /// </summary>
        public static void Test(int kArtikel)
        {
        }
    }
}
