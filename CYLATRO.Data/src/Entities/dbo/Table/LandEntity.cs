using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A country (dbo.tLand) with its two- and three-letter ISO codes.
    /// </summary>
    [Table("tLand", Schema = "dbo")]
    public class LandEntity
    {
        [Key]
        [Column("cISO")]
        public string ISO { get; set; }

        [Column("cISO3")]
        public string ISO3 { get; set; }
    }
}
