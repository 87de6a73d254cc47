using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Pos
{
    /// <summary>
    /// A POS order whose order steps are still to run (the POS sync's queue): the POS shop, the Wawi order, the step
    /// that failed last with its error, how often it was tried, and the order itself. Table and column names chosen: no file names them.
    /// </summary>
    [Table("tQueue", Schema = "Pos")]
    public class QueueEntity
    {
        [Key]
        [Column("kQueue")]
        public int Id { get; set; }

        /// <summary>The POS shop (tShop) whose order it is.</summary>
        [Column("kShop")]
        public int ShopId { get; set; }

        /// <summary>The Wawi order (Verkauf.tAuftrag); 0 while it is not known.</summary>
        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        /// <summary>The order step that failed last (its sort value); the next run resumes there.</summary>
        [Column("nFailedStep")]
        public int FailedStep { get; set; }

        [Column("cFehler")]
        public string Fehler { get; set; }

        /// <summary>How often the entry was tried.</summary>
        [Column("nCount")]
        public byte Count { get; set; }

        /// <summary>The POS order whose steps are to run, as JSON (column chosen: the queue's run needs the order with the entry).</summary>
        [Column("cOrder")]
        public string OrderData { get; set; }

        /// <summary>Whether a queue run has taken the entry (column chosen); writing the entry back releases it.</summary>
        [Column("nInBearbeitung")]
        public bool InBearbeitung { get; set; }
    }
}
