/*
 * Bundles one category with a platform type and a shop number as the input for an image-list
 * control. The image list is read from the category once, in the constructor, and the shop number
 * defaults to 0.
 */
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using static prireTec.classes.solsaTec.cylatroPlattform;
using System.Collections.Generic;

namespace melveFen.Forms.KategorieDetails.Bilder;

public class KategoriebildpflegeControlDataSource
{
    public KategoriebildpflegeControlDataSource(IKategorie kategorie, PlattformTyp plattform, int kShop = 0)
    {
        this.Kategorie = kategorie;
        this.Kategoriebilder = kategorie.Bilder;
        this.InternerPlattformTyp = plattform;
        this.InterneShopNummer = kShop;
    }

    public IKategorie Kategorie { get; }
    public IList<IKategoriebild> Kategoriebilder { get; }
    public PlattformTyp InternerPlattformTyp { get; }
    public int InterneShopNummer { get; }
}
