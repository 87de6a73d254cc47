// Stand-in: the bulk editing of article features; the first commit does not hold this screen.
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.MerkmaleMengenBerarbeitung
{
    public static class MerkmaleMengenBerarbeitungController
    {
        public static void Run(List<int> kArtikelList)
        {
            using (var form = new Form { Text = nameof(MerkmaleMengenBerarbeitungController) })
            {
                form.ShowDialog();
            }
        }
    }
}
