using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Merkmale;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.ArtikelMerkmal;
using prireTec.classes.Models.Merkmale;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.MerkmaleMengenBerarbeitung
{
    /// <summary>
    /// The bulk editing of the features of many articles (<see cref="MerkmaleMengenBearbeitenView"/>): the gathered feature
    /// values are taken over by every article, its values of those features replaced or kept beside them, or deleted from
    /// every article; each article's features are then written anew.
    /// </summary>
    public static class MerkmaleMengenBerarbeitungController
    {
        public static void Run(List<int> kArtikelList)
        {
            if (kArtikelList.Count == 0)
                return;
            var viewModel = new ArtikelMerkmaleAssignmentViewModel(0, new ArtikelMerkmalRepository());
            List<ArtikelMerkmalColumnDefinition> lWerte;
            bool bLoeschen, bBelassen;
            using (var view = new MerkmaleMengenBearbeitenView(viewModel))
            {
                if (view.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow) != DialogResult.OK)
                    return;
                lWerte = viewModel.ArtikelMerkmaleViewModel.ArtikelMerkmalListViewItems.ToList();
                bLoeschen = view.MerkmaleLoeschen;
                bBelassen = view.BereitsZugewieseneBelassen;
            }
            if (lWerte.Count == 0)
                return;

            var lWertKeys = new HashSet<int>(lWerte.Select(wert => wert.MerkmalWertKey.kMerkmalWert));
            var lMerkmalKeys = new HashSet<int>(lWerte.Select(wert => wert.MerkmalKey.kMerkmal));
            // Deleting takes the gathered values; taking over without keeping takes every value of their features.
            Func<IArtikelMerkmal, bool> entfernen = bLoeschen
                ? (Func<IArtikelMerkmal, bool>)(merkmal => lWertKeys.Contains(merkmal.MerkmalWert.Pk))
                : merkmal => !bBelassen && lMerkmalKeys.Contains(merkmal.MerkmalKey);
            foreach (int kArtikel in kArtikelList.Distinct())
            {
                Artikel oArtikel = Artikel.Laden(kArtikel);
                if (oArtikel == null)
                    continue;
                foreach (IArtikelMerkmal oMerkmal in oArtikel.ArtikelMerkmale.Where(entfernen).ToList())
                    oArtikel.ArtikelMerkmale.Remove(oMerkmal);
                if (!bLoeschen)
                {
                    foreach (ArtikelMerkmalColumnDefinition oWert in lWerte.Where(wert => oArtikel.ArtikelMerkmale.All(merkmal => merkmal.MerkmalWert.Pk != wert.MerkmalWertKey.kMerkmalWert)))
                        oArtikel.ArtikelMerkmale.Add(new ArtikelMerkmal(oWert.MerkmalKey.kMerkmal, oWert.MerkmalWertKey.kMerkmalWert, oWert.Wert));
                }
                oArtikel.Save();
            }
        }
    }
}
