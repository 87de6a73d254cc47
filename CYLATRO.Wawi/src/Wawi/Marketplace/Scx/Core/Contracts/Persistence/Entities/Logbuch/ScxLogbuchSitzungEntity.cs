using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch
{
    /// <summary>
    /// One sync session of the log; its status is null while it runs.
    /// Stored in Sync.tLogsitzung (sql/Scx.Logbuch.sql).
    /// </summary>
    [Table("tLogsitzung", Schema = "Sync")]
    public class ScxLogbuchSitzungEntity
    {
        [Column("kLogsitzung")]
        public int Id { get; set; }
        [Column("nTyp")]
        public int SitzungsTyp { get; set; }
        [Column("dStart")]
        public DateTime StartTime { get; set; }
        [Column("dEnde")]
        public DateTime? EndTime { get; set; }
        [Column("nStatus")]
        public int? Status { get; set; }
        [Column("cRechnername")]
        public string Rechnername { get; set; }
    }
}
