using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Database.Entities.Dbo
{
    /// <summary>
    /// The redemption of a voucher on a position of a sales order (dbo.tVoucherEinloesungen): the order and position it
    /// pays, and the payment method it counts as.
    /// </summary>
    [Table("tVoucherEinloesungen", Schema = "dbo")]
    public class VoucherEinloesungenEntity
    {
        [Key]
        [Column("kVoucherEinloesungen")]
        public int Id { get; set; }

        [Column("kAuftrag")]
        public int AuftragId { get; set; }

        [Column("kAuftragPosition")]
        public int AuftragPositionId { get; set; }

        [Column("kZahlungsart")]
        public int? ZahlungsartId { get; set; }

        /// <summary>The value redeemed (column name chosen: no file names the table's columns).</summary>
        [Column("fBetrag")]
        public decimal Amount { get; set; }

        /// <summary>The voucher's code as its customer sees it (column name chosen).</summary>
        [Column("cVoucherId")]
        public string VoucherId { get; set; }

        /// <summary>The voucher cloud's id of the booking that redeemed it (column name chosen).</summary>
        [Column("cUsageId")]
        public string UsageId { get; set; }

        /// <summary>When the voucher was redeemed (column name chosen).</summary>
        [Column("dEingeloest")]
        public System.DateTime? Eingeloest { get; set; }

        /// <summary>The order the voucher pays (<see cref="AuftragId"/>).</summary>
        [NotMapped]
        public VerkaufAuftragKey AuftragKey
        {
            get => AuftragId > 0 ? new VerkaufAuftragKey(AuftragId) : null;
            set => AuftragId = value?.kAuftrag ?? 0;
        }

        /// <summary>The payment method the redemption counts as (<see cref="ZahlungsartId"/>).</summary>
        [NotMapped]
        public ZahlungsartKey ZahlungsartKey
        {
            get => ZahlungsartId.HasValue ? new ZahlungsartKey(ZahlungsartId.Value) : null;
            set => ZahlungsartId = value?.kZahlungsart;
        }
    }
}
