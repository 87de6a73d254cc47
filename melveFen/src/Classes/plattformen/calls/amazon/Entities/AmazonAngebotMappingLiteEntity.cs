/*
 * Row shape for the offer mapping query; Column attributes bind the properties to the kArtikel,
 * cArtNr and cSellerSKU result columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.plattformen.calls.amazon.Entities
{
    public class AmazonAngebotMappingLiteEntity
    {
        [Column("kArtikel")]
        public int ArtikelId { get; set; }
        [Column("cArtNr")]
        public string ArtNr { get; set; }
        [Column("cSellerSKU")]
        public string SellerSku { get; set; }
    }
}
