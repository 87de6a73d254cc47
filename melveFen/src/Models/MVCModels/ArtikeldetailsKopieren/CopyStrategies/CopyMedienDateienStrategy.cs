/*
 * Copies media files from a source article to a destination article, either merging them by
 * StandardName or replacing the whole list.
 */
using lanvaFen.Linq;
using System.Linq;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyMedienDateienStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.MediendateienKopierstrategie_Anzeigenamen;
        protected override void AppendToArtikel(prireTec.classes.Models.Artikeldetails.IArtikel clone, prireTec.classes.Models.Artikeldetails.IArtikel destinationArtikel)
        {
            foreach (var medienDatei in clone.MedienDateien)
            {
                // The check also sees files added earlier in this loop. If the source holds two
                // files named "a.jpg", only the first is added, and an existing destination
                // "a.jpg" blocks both.
                if (destinationArtikel.MedienDateien.All(m => m.StandardName != medienDatei.StandardName))
                {
                    destinationArtikel.MedienDateien.Add(medienDatei);
                }
            }
        }
        protected override void ReplaceWithArtikel(prireTec.classes.Models.Artikeldetails.IArtikel clone, prireTec.classes.Models.Artikeldetails.IArtikel destinationArtikel)
        {
            // Clearing first leaves the destination with exactly the source's entries in source
            // order. An empty source leaves it empty.
            destinationArtikel.MedienDateien.Clear();
            destinationArtikel.MedienDateien.AddRange(clone.MedienDateien);
        }
    }
}
