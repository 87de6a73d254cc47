// Stand-in: 036's check of an article's Amazon offers before the main program deletes it (CYLATRO_TesteAmazonBevorArtikelGeloeschtWird); the first commit holds neither the class nor a text of it, so no file says what is checked or what follows.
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
