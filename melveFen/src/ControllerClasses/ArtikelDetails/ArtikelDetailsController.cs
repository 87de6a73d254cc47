using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;

namespace melveFen.ControllerClasses.ArtikelDetails
{
    /// <summary>
    /// Opens the article details of an article from the article list and the other dialogs.
    /// </summary>
    public class ArtikelDetailsController
    {
        /// <summary>
        /// Opens the article details dialog (<see cref="DbObjectController.ArtikelDetailsController"/>) for the article;
        /// a key of 0 opens a new article. The category is the one the article list shows; the dialog assigns the
        /// categories itself.
        /// </summary>
        public static void Run(int kArtikel, int kKategorie)
        {
            DbObjectController.ArtikelDetailsController.Run(kArtikel);
        }

        /// <summary>
        /// Opens the article details of the article on the page asked for (as <see cref="Edit"/>); OK when it was saved.
        /// </summary>
        public static System.Windows.Forms.DialogResult Run(int kArtikel, ArtikeldetailsTabPage eTabPage)
        {
            return Edit(kArtikel, eTabPage) ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the article details of the article record on the page asked for (as <see cref="Edit"/>).
        /// </summary>
        public static System.Windows.Forms.DialogResult Run(prireTec.classes.solsaTec.jallaZa oArtikel, ArtikeldetailsTabPage eTabPage)
        {
            return Run(oArtikel.kArtikel, eTabPage);
        }

        /// <summary>
        /// Opens the article details of the article; true when it was saved. The page asked for is one of the details with
        /// tabs (Forms/ArtikelVerwaltung/Artikeldetails/Tabs), whose host form the first commit lacks, so the dialog opens
        /// on its first page (also where no page is asked for).
        /// </summary>
        public static bool Edit(int kArtikel, ArtikeldetailsTabPage eTabPage = default)
        {
            return DbObjectController.ArtikelDetailsController.Run(kArtikel);
        }

        /// <summary>
        /// Opens the article details of the article on the page asked for, as <see cref="Edit(int, ArtikeldetailsTabPage)"/>;
        /// the callers' <paramref name="readOnly"/> and <paramref name="updateExisting"/> leave it as it is: the dialog
        /// always edits and saves the article it loaded.
        /// </summary>
        public static bool Edit(int kArtikel, ArtikeldetailsTabPage eTabPage, bool readOnly, bool updateExisting)
        {
            return Edit(kArtikel, eTabPage);
        }

        /// <summary>
        /// Opens the article details of the article on the page asked for, as <see cref="Edit(int, ArtikeldetailsTabPage)"/>
        /// (the fulfilment views' callers name their flags: <paramref name="allowCreation"/> and <paramref name="modal"/> leave
        /// it as it is, as the dialog always opens the article it loaded, modally).
        /// </summary>
        public static bool Edit(int kArtikel, ArtikeldetailsTabPage eTabPage, bool? allowCreation, bool? modal)
        {
            return Edit(kArtikel, eTabPage);
        }

        /// <summary>Opens the article details of the article, as <see cref="Edit(int, ArtikeldetailsTabPage)"/>.</summary>
        public static bool Edit(prireTec.classes.solsaTec.jallaZa oArtikel, ArtikeldetailsTabPage eTabPage)
        {
            return Edit(oArtikel.kArtikel, eTabPage);
        }
    }
}
