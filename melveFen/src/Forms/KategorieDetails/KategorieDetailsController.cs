using melveFen.Forms.Kategorieverwaltung;

namespace melveFen.Forms.KategorieDetails
{
    /// <summary>
    /// Opens the details of a category (a key below 1 creates one below <paramref name="kOberKategorie"/>) modal to the
    /// main window.
    /// </summary>
    public class KategorieDetailsController
    {
        public static void Run(int kKategorie, int kOberKategorie)
        {
            using (var oForm = new formKategorieDetails(kKategorie, kOberKategorie))
            {
                oForm.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
