// Stand-in: the import of an article from Amazon; the first commit does not hold this screen, and it only hands back a result.
namespace melveFen.Classes
{
    public class AmazonArtikelImport
    {
        public AmazonArtikelImport(string cArtikel, ref string cRetValue)
        {
        }
    }
}
