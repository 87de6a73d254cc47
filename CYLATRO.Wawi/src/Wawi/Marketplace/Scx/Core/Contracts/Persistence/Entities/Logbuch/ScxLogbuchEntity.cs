/*
 * Maps one row of the SCX log entry table onto properties through data-annotation table and column
 * attributes, so that queries such as IScxLogbuchDbContext.SearchModel can read the log's entries.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch
{
    /// <summary>
    /// One entry of the SCX log, within a log session.
    /// Stored in SCX.tLogeintrag (sql/Scx.Logbuch.sql).
    /// </summary>
    [Table("tLogeintrag", Schema = "SCX")]
    public class ScxLogbuchEntity
    {
        [Column("kLogeintrag")]
        public int Id { get; set; }
        /// <summary>
        /// Holds the same value as ScxLogbuchSitzungEntity.Id, which ties the entry to its session
        /// row in Sync.tLogsitzung.
        /// </summary>
        [Column("kLogsitzung")]
        public int LogSitzung { get; set; }
        [Column("dZeitpunkt")]
        public DateTime TimeStamp { get; set; }
        [Column("nSchweregrad")]
        public int Severity { get; set; }
        [Column("nQuelle")]
        public int Source { get; set; }
        /// <summary>
        /// Matched against ScxSellerShopEntity.ShopId to give the entry its shop's name.
        /// </summary>
        [Column("kShop")]
        public int ShopId { get; set; }
        [Column("cMeldung")]
        public string Message { get; set; }
        [Column("nErweiterterInhalt")]
        public int ExtendedContent { get; set; }
        [Column("cErweiterteMeldung")]
        public string ExtendedMessage { get; set; }
    }
}
