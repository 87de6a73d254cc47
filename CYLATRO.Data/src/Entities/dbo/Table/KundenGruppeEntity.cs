using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A customer group (dbo.tKundenGruppe): its name and whether it is the standard group.
    /// </summary>
    [Table("tKundenGruppe", Schema = "dbo")]
    public class KundenGruppeEntity
    {
        [Key]
        [Column("kKundenGruppe")]
        public int Id { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("nStandard")]
        public bool Standard { get; set; }
    }
}
