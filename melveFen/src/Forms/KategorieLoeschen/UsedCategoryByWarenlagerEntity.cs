/*
 * One row pairing a warehouse's key and name with its kKategorieNeuerArtikel key, read through the
 * Column attribute names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Forms.KategorieLoeschen
{
    public class UsedCategoryByWarenlagerEntity
    {
        [Column("kWarenLager")]
        public int kWarenlager { get; set; }

        [Column("cName")]
        public string WarenlagerName { get; set; }

        [Column("kKategorieNeuerArtikel")]
        public int kKategorieNeuerArtikel { get; set; }
    }
}
