using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Ausgabe.Entities.Report
{
    /// <summary>
    /// A sales platform (tPlattform) as the templates' filters offer it.
    /// </summary>
    [Table("tPlattform")]
    public sealed class PlatformEntity
    {
        [Key]
        [Column("nPlattform")]
        public int InternalId { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        [Column("nSort")]
        public int Sort { get; set; }
    }
}
