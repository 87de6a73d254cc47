/*
 * Holds Artikel filter settings as an IBrowsableObject with a fixed display text and a browse key
 * of 0.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses;

public class ArtikelFilter : IBrowsableObject
{
    public string DisplayValue { get; } = "Artikelfilter";
    public int BrowsePK => 0;
    public IEnumerable<IBrowsableObject> FilterList { get; }

    public bool SkipTeilmengen { get; set; }

    public bool WithoutDraderio { get; set; }

    public bool WithoutStueckliste { get; set; }

    public KundeKey DraderioMerchant { get; set; }

    /// <summary>
    /// Always throws NotSupportedException, so the settings must be set through the properties
    /// rather than loaded from a browse key.
    /// </summary>
    public void fillByBrowsePK(int browsePK) => throw new System.NotSupportedException("fillByBrowsePK is not supported");
}
