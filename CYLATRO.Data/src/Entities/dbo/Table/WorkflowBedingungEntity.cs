using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Entities.dbo.Table
{
    /// <summary>
    /// A condition of a workflow (dbo.tWorkflowBedingung): the value that the workflow compares its property with.
    /// </summary>
    [Table("tWorkflowBedingung", Schema = "dbo")]
    public class WorkflowBedingungEntity
    {
        [Key]
        [Column("kWorkflowBedingung")]
        public int Id { get; set; }

        [Column("cVergleichswert")]
        public string Vergleichswert { get; set; }
    }
}
