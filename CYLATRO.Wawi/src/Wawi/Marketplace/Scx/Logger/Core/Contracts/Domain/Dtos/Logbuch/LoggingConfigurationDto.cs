using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Dtos.Logbuch
{
    /// <summary>
    /// How a kind of sync session logs: whether and until when logging is off, the log folder and how many days
    /// successful and failed entries are kept.
    /// </summary>
    public class LoggingConfigurationDto
    {
        public LogsitzungTypeSync LogsitzungTypId { get; set; }
        public bool DisableLogging { get; set; }
        public DateTime LogDateEnd { get; set; }
        public string LogbuchPfad { get; set; }
        public int AufbewahrungErfolgreich { get; set; }
        public int AufbewahrungFehlerhaft { get; set; }
        public bool DisableDotLiquidWarning { get; set; }
    }
}
