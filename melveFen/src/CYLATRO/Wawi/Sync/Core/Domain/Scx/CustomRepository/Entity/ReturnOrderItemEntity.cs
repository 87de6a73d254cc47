using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>
/// What was delivered of an SCX order's line (in no file, written from the return service): the delivery note position, its
/// article, and for a bill of materials' component its pieces per piece of the line.
/// </summary>
public class ReturnOrderItemEntity
{
    [Column("cOrderItemId")]
    public string OrderItemId { get; set; }

    [Column("kAuftrag")]
    public int AuftragId { get; set; }

    [Column("kLieferscheinPos")]
    public int LieferscheinPosId { get; set; }

    [Column("kArtikel")]
    public int? ArtikelId { get; set; }

    [Column("fAnzahlStuecklistenkomponente")]
    public decimal? AnzahlStuecklistenkomponente { get; set; }

    [Column("cArtNr")]
    public string ProductNumber { get; set; }

    [Column("cName")]
    public string ProductName { get; set; }
}
