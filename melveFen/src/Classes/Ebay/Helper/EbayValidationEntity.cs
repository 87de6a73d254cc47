/*
 * Holds the one row of flags read by EbayValidationHelper, mapping each column of its validation
 * query to a bool by name.
 */
#nullable enable
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Ebay.Helper
{
    public class EbayValidationEntity
    {
        [Column("ArtikelIstInaktiv")]
        public bool ArtikelIstInaktiv { get; set; }

        [Column("ArtikelHatMehrAlsFuenfVariationen")]
        public bool ArtikelHatMehrAlsFuenfVariationen { get; set; }

        [Column("ArtikelIstTeilmengenArtikel")]
        public bool ArtikelIstTeilmengenArtikel { get; set; }
    }
}
