using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Data.EntityContext.Entities.Artikelverwaltung
{
    /// <summary>
    /// An article (dbo.tArtikel) by its key, as the stock migrations of the update ask whether any article exists.
    /// </summary>
    [Table("tArtikel", Schema = "dbo")]
    public class ArtikelEntity
    {
        [Key]
        [Column("kArtikel")]
        public int kArtikel { get; set; }
    }
}
