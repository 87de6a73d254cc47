/*
 * Gives read access to an IArtikel through ArtikelObj.
 */
using prireTec.classes.Models.Artikeldetails;

namespace melveFen.Models.PropertyProxy.Artikel;

internal interface IArtikelProxy
{
    IArtikel ArtikelObj { get; }
}
