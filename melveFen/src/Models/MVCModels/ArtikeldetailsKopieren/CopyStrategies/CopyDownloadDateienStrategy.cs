/*
 * Copies download files from a clone to a destination article, either replacing the whole list or
 * appending only files whose DefaultName is not yet present.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.ArtikelDateien;
using lanvaFen.Linq;

namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;

internal sealed class CopyDownloadDateienStrategy : ArtikelDetailCopyStrategyBase
{
    public override string DisplayName => ArtikelDetailsKopierenModelResources.DownloadDateienKopierstrategie_Anzeigenamen;

    protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        foreach (var downloadDatei in clone.DownloadDateien)
        {
            // Matching uses DefaultName only. A file added earlier in this same loop also counts,
            // so of two clone files with the same name only the first is added.
            if (destinationArtikel.DownloadDateien.All(d => d.DefaultName != downloadDatei.DefaultName))
            {
                destinationArtikel.DownloadDateien.Add(downloadDatei);
            }
        }
    }

    protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
    {
        destinationArtikel.DownloadDateien.Clear();
        destinationArtikel.DownloadDateien.AddRange(clone.DownloadDateien);
    }
}
