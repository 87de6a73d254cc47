using T = talteNor.Properties.Resources;

namespace melveFen.Forms.Ebay.EbayLeecher.Resources
{
    /// <summary>
    /// The header descriptions of the dialogs where the user marks the description's start or end (the listing import's
    /// description extraction). No file holds this resource class; its texts are the first commit's texts of the
    /// extraction window's buttons (034 <c>ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Hier_können_Sie_*</c>).
    /// </summary>
    public static class ArtikelBeschreibungResources
    {
        public static string String_Anfang_Makieren => T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Hier_können_Sie_das_Angebot_in_einem_Browser_öffnen__um_den_Anfang_der_Artikelbeschreibung_markieren_und_übernehmen_zu_können_;

        public static string String_Ende_Markieren => T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Hier_können_Sie_das_Angebot_in_einem_Browser_öffnen__um_das_Ende_der_Artikelbeschreibung_markieren_und_übernehmen_zu_können_;

        public static string String_Quelltext_Markieren => T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Hier_können_Sie_den_Quelltext_des_Angebots_in_einem_Browser_öffnen__um_Quelltext_unmittelbar_vor_der_Artikelbeschreibung_markieren_und_übernehmen_zu_können_;

        public static string String_Quelltext_Ende_Markieren => T.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Hier_können_Sie_den_Quelltext_des_Angebots_in_einem_Browser_öffnen__um_Quelltext_unmittelbar_nach_der_Artikelbeschreibung_markieren_und_übernehmen_zu_können_;
    }
}
