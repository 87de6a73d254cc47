using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.ControllerClasses.ArtikelDetails;
using melveFen.Models.MVCModels.ArtikeldetailsKopieren;
using prireTec;
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren
{
    /// <summary>
    /// Duplicates an article: shows <see cref="ArtikelDuplizierenView"/> for the new article's number and name, refuses
    /// an empty or taken number, creates the copy and opens it if asked to.
    /// </summary>
    public class ArtikelDuplizierenController
    {
        /// <summary>
        /// Returns the new article's number, or an empty text when nothing was duplicated.
        /// </summary>
        public static string Run(int kArtikel)
        {
            using (var oView = new ArtikelDuplizierenView())
            {
                return Run(oView, kArtikel, oView.ShowDialog);
            }
        }

        internal static string Run(ArtikelDuplizierenView oView, int kArtikel, Func<DialogResult> zeigen)
        {
            Artikel oQuelle = Artikel.Laden(kArtikel);
            if (oQuelle == null)
                return string.Empty;
            // No detail areas are offered: the copy takes the whole tArtikel row, and with it what the weight, dimension and
            // purchase price strategies would copy; the features' and configuration groups' strategies (in the build for the
            // copy of article details) are not offered here yet, the others wait on the whole article model.
            var oViewModel = new ArtikelDuplizierenViewModel(oQuelle, new Artikel(0) { Artikelnummer = string.Empty, Name = oQuelle.Name }, new List<IArtikelDetailCopyStrategy>());
            oView.ViewModel = oViewModel;
            while (zeigen() == DialogResult.OK)
            {
                string cArtNr = oViewModel.TargetArtikel.Artikelnummer;
                if (string.IsNullOrWhiteSpace(cArtNr))
                {
                    MessageBox.Show(oView, ArtikelDuplizierenResources.Fehlermeldung_KeineArtikelnummerEingegeben_Text, ArtikelDuplizierenResources.Fehlermeldung_KeineArtikelnummerEingegeben_Ueberschrift);
                    continue;
                }
                if (DB.getScalar("SELECT COUNT(*) FROM dbo.tArtikel WHERE cArtNr = @cArtNr", new pelriTix("@cArtNr", cArtNr)) != "0")
                {
                    MessageBox.Show(oView, string.Format(ArtikelDuplizierenResources.Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Text, cArtNr), ArtikelDuplizierenResources.Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Ueberschrift);
                    continue;
                }
                int kNeu = Artikel.Duplizieren(kArtikel, oViewModel.TargetArtikel, oViewModel.OverWriteAllNames);
                if (oViewModel.OpenArtikelAfterCreation)
                    ArtikelDetailsController.Run(kNeu, 0);
                return cArtNr;
            }
            return string.Empty;
        }
    }
}
