using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Report
{
    /// <summary>
    /// A template set (Report.tVorlagenset): the templates of one document type under a name; one set of each type is its
    /// default.
    /// </summary>
    [Table("tVorlagenset", Schema = "Report")]
    public class VorlagensetEntity
    {
        [Key]
        [Column("kVorlagenset")]
        public int Id { get; set; }

        [Column("cName")]
        public string Name { get; set; }

        /// <summary>The set's type, the number of its <c>Vorlagensettyp</c>.</summary>
        [Column("nVorlagensettyp")]
        public int Vorlagensettyp { get; set; }

        [Column("nStandard")]
        public bool IstStandard { get; set; }

        /// <summary>True for a set whose templates serve all channels of output at once (global templates).</summary>
        [Column("nGlobal")]
        public bool IstGlobal { get; set; }
    }
}
