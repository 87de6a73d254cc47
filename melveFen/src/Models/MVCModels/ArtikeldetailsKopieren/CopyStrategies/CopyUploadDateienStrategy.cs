/*
 * Copies upload files from a cloned article to a destination article. Append adds each clone file
 * whose DefaultName no destination file has yet, and Replace clears the destination list and adds
 * every clone file.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.ArtikelDateien;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopyUploadDateienStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.UploadDateienKopierstrategie_Anzeigenamen;

        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            foreach (var uploadDatei in clone.UploadDateien)
            {
                // Each added file joins the destination list at once, so a later clone file with
                // the same DefaultName is skipped too.
                if (
                    !destinationArtikel.UploadDateien.Any(u =>
                        u.DefaultName.Equals(uploadDatei.DefaultName)))
                {
                    destinationArtikel.UploadDateien.Add(uploadDatei);
                }
            }
        }

        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            destinationArtikel.UploadDateien.Clear();
            // Unlike Append, no DefaultName check is made, so duplicate names in the clone are
            // kept.
            destinationArtikel.UploadDateien.AddRange(clone.UploadDateien);
        }
    }
}
