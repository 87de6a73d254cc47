using System;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch
{
    /// <summary>
    /// One entry of the SCX log, within a log session.
    /// </summary>
    public class ScxLogbuchEntity
    {
        public int Id { get; set; }
        public int LogSitzung { get; set; }
        public DateTime TimeStamp { get; set; }
        public int Severity { get; set; }
        public int Source { get; set; }
        public int ShopId { get; set; }
        public string Message { get; set; }
        public int ExtendedContent { get; set; }
        public string ExtendedMessage { get; set; }
    }
}
