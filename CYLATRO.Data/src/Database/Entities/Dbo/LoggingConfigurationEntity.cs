using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Dbo
{
    /// <summary>
    /// How one kind of sync session logs (dbo.tLoggingConfiguration, one row a kind): extended logging up to a day,
    /// the days successful and failed sessions are kept, logging or DotLiquid warnings switched off, the marketplace
    /// log's folder.
    /// </summary>
    [Table("tLoggingConfiguration", Schema = "dbo")]
    public class LoggingConfigurationEntity
    {
        /// <summary>The kind of session (<c>LogsitzungTyp</c>); the key, set by the caller.</summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("kLogsitzungTyp")]
        public byte LogsitzungTypId { get; set; }

        [Column("nLoggingDeaktiviert")]
        public bool DisableLogging { get; set; }

        [Column("dLogEnde")]
        public DateTime LogDateEnd { get; set; }

        [Column("cLogbuchPfad")]
        public string LogbuchPfad { get; set; }

        [Column("nAufbewahrungErfolgreich")]
        public int AufbewahrungErfolgreich { get; set; }

        [Column("nAufbewahrungFehlerhaft")]
        public int AufbewahrungFehlerhaft { get; set; }

        [Column("nDotLiquidWarnungDeaktiviert")]
        public bool DisableDotLiquidWarning { get; set; }
    }
}
