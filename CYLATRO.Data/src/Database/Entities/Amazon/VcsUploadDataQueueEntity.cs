using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Database.Entities.Amazon
{
    /// <summary>
    /// An entry of the VCS upload queue (Amazon.tVcsUploadDataQueue): an invoice or a credit note whose data is uploaded to
    /// Amazon, with the account and transaction it belongs to; the members its correction after 1.5.9 reads and writes.
    /// </summary>
    [Table("tVcsUploadDataQueue", Schema = "Amazon")]
    public class VcsUploadDataQueueEntity
    {
        /// <summary>The entry's key (chosen after the table's name, as the VCS Lite queue's kVcsLiteUploadQueue).</summary>
        [Key]
        [Column("kVcsUploadDataQueue")]
        public int VcsUploadDataQueueId { get; set; }

        /// <summary>The invoice queued (NULL for a credit note).</summary>
        [Column("kRechnung")]
        public int? RechnungId { get; set; }

        /// <summary>The credit note queued (NULL for an invoice).</summary>
        [Column("kGutschrift")]
        public int? GutschriftId { get; set; }

        /// <summary>The Amazon account (pf_user).</summary>
        [Column("kUser")]
        public int UserId { get; set; }

        [Column("cTransactionId")]
        public string TransactionId { get; set; }
    }
}
