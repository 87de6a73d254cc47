using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>A Wawi invoice by its number (Rechnung.tRechnung), as a channel names it.</summary>
public class SimpleExternalInvoiceEntity
{
    [Column("kRechnung")]
    public int InvoiceId { get; set; }

    [Column("cRechnungsnr")]
    public string InvoiceNumber { get; set; }
}
