using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Rechnung
{
    /// <summary>
    /// A transaction of an external receipt: the external order number it books (Rechnung.tExternerBelegTransaktion, read
    /// through Rechnung.vExternerBelegTransaktion, which the sales window's query names). No file names the key column:
    /// kExternerBelegTransaktion is chosen.
    /// </summary>
    [Table("vExternerBelegTransaktion", Schema = "Rechnung")]
    public class ExternerBelegTransaktionEntity
    {
        [Key]
        [Column("kExternerBelegTransaktion")]
        public int Id { get; set; }

        [Column("kExternerBeleg")]
        public int ExternerBelegId { get; set; }

        [Column("cExterneAuftragsnummer")]
        public string ExterneAuftragsnummer { get; set; }
    }
}
