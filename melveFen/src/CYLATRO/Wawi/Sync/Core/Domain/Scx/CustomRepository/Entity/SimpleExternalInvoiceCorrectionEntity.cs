using System.ComponentModel.DataAnnotations.Schema;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.CustomRepository.Entity;

/// <summary>A Wawi credit note by its number (dbo.tGutschrift), as a channel names it.</summary>
public class SimpleExternalInvoiceCorrectionEntity
{
    [Column("kGutschrift")]
    public int InvoiceCorrectionId { get; set; }

    [Column("cGutschriftNr")]
    public string InvoiceNumber { get; set; }
}
