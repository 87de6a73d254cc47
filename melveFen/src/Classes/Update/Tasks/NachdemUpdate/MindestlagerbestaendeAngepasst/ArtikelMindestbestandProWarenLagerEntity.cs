/*
 * Row shape for a minimum stock per warehouse, holding an article key, a warehouse key and a
 * decimal minimum; its Table attribute ties it to tArtikelMindestLagerbestandProLager in schema
 * Artikel.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst
{
    [Table("tArtikelMindestLagerbestandProLager", Schema = "Artikel")]
    class ArtikelMindestbestandProWarenLagerEntity
    {
        [Column("kArtikel")]
        public int kArtikel { get; set; }
        [Column("fMindestbestand")]
        public decimal fMindestbestand { get; set; }
        [Column("kWarenlager")]
        public int kWarenlager { get; set; }

    }
}
