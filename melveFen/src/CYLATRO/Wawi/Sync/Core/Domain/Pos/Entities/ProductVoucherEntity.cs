using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;

/// <summary>
/// How a POS shop sells an article as a voucher: multi-use or not, and its kind (0: digital). No file names where this is
/// kept: table and columns are chosen (Pos.tArtikelGutschein, prireTec/sql/Pos.Kasse.sql).
/// </summary>
[Table("tArtikelGutschein", Schema = "Pos")]
public class ProductVoucherEntity
{
    [Key]
    [Column("kArtikel")]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int ProductId { get; set; }

    /// <summary>1: a multi-use voucher.</summary>
    [Column("nMutliplevoucher")]
    public byte Mutliplevoucher { get; set; }

    /// <summary>The voucher's kind; 0: digital.</summary>
    [Column("nVoucherType")]
    public byte VoucherType { get; set; }
}
