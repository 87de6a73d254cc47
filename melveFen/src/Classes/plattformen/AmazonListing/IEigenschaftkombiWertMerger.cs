/*
 * Returns a string-to-string dictionary of Eigenschaftkombi values for one child Artikel, given
 * the parent Artikel and a sprachePlattformKey.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IEigenschaftkombiWertMerger
    {
        Dictionary<string, string> GetEigenschaftkombiWerte(IJallaZa parentArtikel, int childArtikelKey, int sprachePlattformKey);
    }
}
