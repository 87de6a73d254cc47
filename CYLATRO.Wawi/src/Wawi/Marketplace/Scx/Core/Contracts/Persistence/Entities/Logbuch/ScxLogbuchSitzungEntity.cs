using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch
{
    /// <summary>
    /// One sync session of the log; its status is null while it runs.
    /// </summary>
    public class ScxLogbuchSitzungEntity
    {
        public int Id { get; set; }
        public int SitzungsTyp { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public int? Status { get; set; }
        public string Rechnername { get; set; }
    }
}
