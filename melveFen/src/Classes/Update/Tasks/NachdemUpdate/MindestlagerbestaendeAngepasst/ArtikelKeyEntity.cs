/*
 * Row shape that holds only an article key, with its Column attribute naming kArtikel as the
 * column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate.MindestlagerbestaendeAngepasst
{
    public class ArtikelKeyEntity
    {
        [Column("kArtikel")]
        public int kArtikel { get; set; }

    }
}
