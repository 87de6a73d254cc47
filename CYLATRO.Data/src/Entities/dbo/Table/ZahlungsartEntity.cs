using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A payment type (dbo.tZahlungsart), by its key.
    /// </summary>
    [Table("tZahlungsart", Schema = "dbo")]
    public class ZahlungsartEntity
    {
        [Key]
        [Column("kZahlungsart")]
        public int Id { get; set; }

        [Column("cName")]
        public string Name { get; set; }
    }
}
